/*
 * Runs the inventory inserter: a one-block object with a single filter slot. While it operates,
 * each tick moves every item of the slotted filter module's list that the storage in front of it
 * holds into the storage behind it, as much as that storage accepts.
 */
using System.Collections.Generic;
using System.Linq;
using Eco.Gameplay.Components.Auth;
using Eco.Gameplay.Components.Storage;
using Eco.Gameplay.Items;
using Eco.Gameplay.Objects;
using Eco.Shared.Math;
using Eco.Shared.Serialization;

namespace LANNEVAN.Objects
{
    [Serialized]
    [RequireComponent(typeof(PropertyAuthComponent))]
    [RequireComponent(typeof(FilterLANNEVANComponent))]
    public class InventoryInserterLANNEVANObject : WorldObject
    {
        public override string FriendlyName => "Inventory Inserter";

        protected override void Initialize()
        {
            this.GetComponent<PropertyAuthComponent>().Initialize(AuthModeType.Property);
            this.GetComponent<FilterLANNEVANComponent>().Initialize(1); //One slot, for one filter module
            this.GetComponent<FilterLANNEVANComponent>().Inventory.AddInvRestriction(new FilterRestriction());
        }

        static InventoryInserterLANNEVANObject()
        {
            var occupancyList = new List<BlockOccupancy>();
            occupancyList.Add(new BlockOccupancy(new Vector3i(0, 0, 0), typeof(BuildingWorldObjectBlock))); //Block size is 1,1,1
            WorldObject.AddOccupancy<InventoryInserterLANNEVANObject>(occupancyList);
        }

        public override void Tick()
        {
            var filter = this.GetComponent<FilterLANNEVANComponent>().Inventory.Stacks.Select(stack => stack.Item).OfType<FilterModuleLANNEVANItem>().FirstOrDefault();
            // It faces the storage it takes from and gives to the one at its back; both are looked up
            // only once it operates and holds a filter.
            if (Operating && filter != null && StorageAt(this.Position3i + this.Rotation.Forward.XYZi) is Inventory from
                && StorageAt(this.Position3i - this.Rotation.Forward.XYZi) is Inventory to)
            {
                filter.FilterList.ForEach(item => from.MoveAsManyItemsAsPossible(item.Type, from.TotalNumberOfItems(item.Type), to));
            }

            base.Tick();
        }

        private static Inventory StorageAt(Vector3i pos) => ItemLiftLANNEVANObject.WorldObjectAtPos(pos)?.GetComponent<StorageComponent>()?.Inventory;
    }
}
