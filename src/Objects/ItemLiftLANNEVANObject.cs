/*
 * Runs a powered single-block lift with a small conveyor storage that passes items to neighbouring
 * conveyor storage. HandleInputInventory turns every storage change into timed entries in
 * ItemTraveller. While the lift is powered, Tick lets PassInventory age those entries and move
 * their items once they have waited long enough, upward first and forward otherwise. Neighbours
 * are found by scanning every world object's occupied cells.
 */
using Eco.Core.Utils;
using Eco.Gameplay.Components;
using Eco.Gameplay.Components.Auth;
using Eco.Gameplay.Interactions;
using Eco.Gameplay.Items;
using Eco.Gameplay.Minimap;
using Eco.Gameplay.Objects;
using Eco.Gameplay.Players;
using Eco.Gameplay.Property;
using Eco.Gameplay.Rendering;
using Eco.Gameplay.Systems.Messaging.Chat.Channels;
using Eco.Gameplay.Systems.TextLinks;
using Eco.Gameplay.Utils;
using Eco.Shared;
using Eco.Shared.Math;
using Eco.Shared.Serialization;
using Eco.Shared.Utils;
using LANNEVAN.Objects;
using System;
using System.Collections.Generic;

namespace LANNEVAN.Objects
{
    [Serialized]
    [RequireComponent(typeof(PropertyAuthComponent))]
    [RequireComponent(typeof(PowerGridComponent))]
    [RequireComponent(typeof(ConveyorStorageLANNEVANComponent))]
    [RequireComponent(typeof(PowerConsumptionComponent))]

    public class ItemLiftLANNEVANObject : WorldObject
    {
        #region Variables and Constructors

        /// <summary>
        /// Holds one tracker per insertion, each with an item type, a quantity and the time waited.
        /// It is serialized, so pending waits persist with the object.
        /// </summary>
        [Serialized]
        public ThreadSafeList<ItemTracker> ItemTraveller = new ThreadSafeList<ItemTracker>();

        /// <summary>
        /// Backing flag for HasItems, recomputed after every storage change and every pass.
        /// </summary>
        [Serialized] private bool hasItems;

        public override string FriendlyName => "Item Lift Conveyor";
        private bool HasItems { set => this.hasItems = value; get => this.hasItems; }

        protected override void Initialize()
        {
            this.GetComponent<PowerConsumptionComponent>().Initialize(20); //Item lifts require a constant power as defined is 20w (this is rather arbitrary)
            this.GetComponent<PowerGridComponent>().Initialize(4, new ElectricPower()); //The lifts require 4v to function as defined
            this.GetComponent<ConveyorStorageLANNEVANComponent>().Initialize(4); //Item lift holds a mere 4 items
            this.GetComponent<PropertyAuthComponent>().Initialize(AuthModeType.Property); //Lacy prevention
            // Routes every change to the lift's own storage, removals included, into
            // HandleInputInventory so that ItemTraveller follows the contents.
            this.GetComponent<ConveyorStorageLANNEVANComponent>().Inventory.OnChangedDetailed.Add(HandleInputInventory);
        }

        static ItemLiftLANNEVANObject()
        {
            var occupancyList = new List<BlockOccupancy>();
            occupancyList.Add(new BlockOccupancy(new Vector3i(0, 0, 0), typeof(BuildingWorldObjectBlock))); //Block size is 1,1,1
            WorldObject.AddOccupancy<ItemLiftLANNEVANObject>(occupancyList);
        }

        #endregion

        public override void Tick()
        {
            // Animation states are pushed on every tick, even without power, while items move only
            // when the lift is operating.
            this.SetAnimatedState("Operating", Operating); //Operating == PowerGrid
            this.SetAnimatedState("HasItems", HasItems);

            if (Operating) { PassInventory(); }

            base.Tick();
        }

        /// <summary>
        /// A positive count adds a fresh tracker with zero wait, so two insertions of one type wait
        /// separately. A negative count replaces the first tracker of that type with a reduced one
        /// that keeps its wait. For example, 3 with a change of -1 becomes 2, while a change of -3
        /// leaves 0 and the tracker is dropped rather than re-added; a change of -5 also drops it
        /// and takes the remaining 2 from the next tracker of that type.
        /// </summary>
        public void HandleInputInventory(User user, IEnumerable<KeyValuePair<Type, int>> changes, Dictionary<ItemStack, ChangedStack> invDic) //Add item to tracker on input
        {
            changes.ForEach(item =>
            {
                if (item.Value < 0)
                {
                    var change = item.Value;
                    foreach (var itemTracker in ItemTraveller)
                    {
                        if (itemTracker.ItemType == item.Key)
                        {
                            var updatedTrackerInfo = new ItemTracker(item.Key, itemTracker.Qty + change, itemTracker.Time);
                            this.ItemTraveller.Remove(itemTracker);
                            change = updatedTrackerInfo.Qty;
                            if (change < 0) { continue; }
                            if (change == 0) { break; }

                            this.ItemTraveller.Add(updatedTrackerInfo);
                            return;
                        }
                    }
                }
                else
                {
                    this.ItemTraveller.Add(new ItemTracker(item.Key, item.Value, 0));
                }
            });

            HasItems = !this.GetComponent<ConveyorStorageLANNEVANComponent>().Inventory.IsEmpty;
        }

        public override InteractResult OnActRight(InteractionContext context)
        {
            // Only a held item lift triggers stacking; an empty hand or any other item falls back
            // to the default interaction.
            if(context.SelectedItem != null)
            {
                if(context.SelectedItem.Type == typeof(ItemLiftLANNEVANItem))
                {
                    var pos = this.Position3i;
                    var rotation = context.Player.User.FacingDir.ToQuat();
                    // Climbs one cell at a time until no world object is found. With lifts at Y 10
                    // and 11, clicking the lower one tests 11 and then places the new lift at 12,
                    // facing the player's direction.
                    do {pos.Y += 1;} while(WorldObjectAtPos(pos) != null);
                    WorldObjectManager.TryPlaceWorldObject(context.Player, context.SelectedItem as WorldObjectItem, pos, rotation);
                    return InteractResult.Success;
                }
            }

            return base.OnActRight(context);
        }

        public void PassInventory()
        {
            // Forward is used only when nothing with conveyor storage is above, so an upward
            // neighbour takes everything.
            if(GetUpwardInventory() != null)
            {
                ItemTraveller.ForEach(item => {
                    // A tracker ages only on powered ticks that have a neighbour. Once its total
                    // passes 4, it offers up to its tracked quantity on every later tick.
                    item.Time += WorldObjectManager.TickDeltaTime;
                    if(item.Time > 4)
                    {
                        this.GetComponent<ConveyorStorageLANNEVANComponent>().Inventory.MoveAsManyItemsAsPossible(item.ItemType, item.Qty, GetUpwardInventory());
                    }
                });
            } else if(GetUpwardInventory() == null && GetForwardInventory() != null)
            {
                ItemTraveller.ForEach(item => {
                    item.Time += WorldObjectManager.TickDeltaTime;
                    if(item.Time > 4)
                    {
                        this.GetComponent<ConveyorStorageLANNEVANComponent>().Inventory.MoveAsManyItemsAsPossible(item.ItemType, item.Qty, GetForwardInventory());
                    }
                });
            }

            HasItems = !this.GetComponent<ConveyorStorageLANNEVANComponent>().Inventory.IsEmpty;
        }

        public Inventory GetForwardInventory()
        {
            var attachedPos = this.Position3i + this.Rotation.Forward.XYZi; //XYZi Converts Float to Int
            // The world wraps on X and Z, and the world size's Y holds the Z extent. In a world
            // 100 wide, a lift at X 99 facing +X looks at X 0.
            if(attachedPos.X == WorldArea.WholeWorld.Size.X) { attachedPos.X = 0; } //wrap around
            if(attachedPos.X == -1) { attachedPos.X = WorldArea.WholeWorld.Size.X - 1; } //wrap around
            if(attachedPos.Z == WorldArea.WholeWorld.Size.Y) { attachedPos.Z = 0; } //wrap around
            if(attachedPos.Z == -1) { attachedPos.Z = WorldArea.WholeWorld.Size.Y - 1; } //wrap around
            var objAtPos = WorldObjectAtPos(attachedPos);
            if(objAtPos != null && objAtPos.HasComponent<ConveyorStorageLANNEVANComponent>()){ return objAtPos.GetComponent<ConveyorStorageLANNEVANComponent>().Inventory; }
            return null;
        }

        public virtual Inventory GetUpwardInventory()
        {
            // Up follows the object's rotation and, unlike the forward lookup, is not wrapped.
            var attachedPos = this.Position3i + this.Rotation.Up.XYZi;
            var objAtPos = WorldObjectAtPos(attachedPos);
            if(objAtPos != null && objAtPos.HasComponent<ConveyorStorageLANNEVANComponent>()){ return objAtPos.GetComponent<ConveyorStorageLANNEVANComponent>().Inventory; }
            return null;
        }

        /// <summary>
        /// Scans every world object's occupied cells. The inner return ends only that object's
        /// loop, so when several objects cover pos, the last one visited is returned; null means no
        /// world object covers the cell.
        /// </summary>
        public static WorldObject WorldObjectAtPos(Vector3i pos)
        {
            WorldObject objAtPos = null;
            WorldObjectManager.All.ForEach(worldObject =>
                {
                    foreach (Vector3i ptAtPos in worldObject.WorldOccupancy) {
                        if(ptAtPos == pos) {
                            objAtPos = worldObject;
                            return;
                        }
                    }
                }
            );
            return objAtPos;
        }
    }
}
