/*
 * Holds the storage pieces behind the filters: two storage components that each own one serialized
 * inventory, a restriction that caps accepted quantity at one, and a serialized record pairing an
 * item type with a quantity and a time. Each component's inventory stays null until
 * Initialize(numSlots) runs, which the numbered constructor does itself.
 */
using Eco.Core.Controller;
using Eco.Core.Utils;
using Eco.Core.Utils.Logging;
using Eco.Gameplay.Blocks;
using Eco.Gameplay.DynamicValues;
using Eco.Gameplay.Housing;
using Eco.Gameplay.Items;
using Eco.Gameplay.Objects;
using Eco.Gameplay.Players;
using Eco.Gameplay.Property;
using Eco.Gameplay.Skills;
using Eco.Gameplay.Systems.Tooltip;
using Eco.Gameplay.Components;
using Eco.Gameplay.Components.Storage;
using Eco.Gameplay.Components.Auth;
using Eco.Gameplay.Systems.TextLinks;
using Eco.Mods.TechTree;
using Eco.Shared;
using Eco.Shared.Math;
using Eco.Shared.Serialization;
using Eco.Shared.Localization;
using Eco.Shared.Items;
using Eco.Shared.Services;
using Eco.Shared.Utils;
using Eco.Shared.View;
using Eco.World.Blocks;
using Eco.World;
using Eco.Gameplay.Interactions;
using Eco.Gameplay.Pipes.Gases;
using Eco.Gameplay.Pipes.LiquidComponents;
using Eco.Gameplay.Pipes.Filters;
using Eco.Gameplay.Pipes;
using Eco.Gameplay.Systems;

namespace LANNEVAN
{  
    [Serialized]
    public class ConveyorStorageLANNEVANComponent : StorageComponent
    {

        [Serialized]
        public Inventory Storage { get; private set; }


        /// <summary>
        /// Exposes the serialized Storage as the component's inventory; on a component built with
        /// the parameterless constructor it is null until Initialize(numSlots) is called.
        /// </summary>
        public override Inventory Inventory => Storage;

        public ConveyorStorageLANNEVANComponent() : base()
        {
        }
        public ConveyorStorageLANNEVANComponent(int numSlots) : this()
        {
            this.Initialize(numSlots);
        }

        public override void Initialize() => base.Initialize();
        /// <summary>
        /// Creates a LimitedInventory with numSlots slots only when Storage is null, so an
        /// inventory restored from a save, or made by an earlier call, is kept and the later
        /// numSlots is ignored.
        /// </summary>
        public void Initialize(int numSlots)
        {
            if (this.Storage == null)
                this.Storage = new LimitedInventory(numSlots);
        }

    }

    [Serialized]
    public class FilterLANNEVANComponent : StorageComponent
    {
        [Serialized]
        public Inventory Storage { get; private set; }


        public override Inventory Inventory => Storage;

        public FilterLANNEVANComponent() : base()
        {
        }
        public FilterLANNEVANComponent(int numSlots) : this()
        {
            this.Initialize(numSlots);
        }

        public override void Initialize() => base.Initialize();
        /// <summary>
        /// Same lazy creation as the conveyor storage: an inventory that already exists is never
        /// replaced.
        /// </summary>
        public void Initialize(int numSlots)
        {
            if (this.Storage == null)
                this.Storage = new LimitedInventory(numSlots);
        }

    }

    /// <summary>This restricts the storage on this placeholder to single items.</summary>
    public class FilterRestriction : InventoryRestriction
    {
        public override string Message => "Inventory only single items for filter";

        /// <summary>
        /// Returns 1 for every item, whatever the current quantity, so the answer never depends on
        /// its arguments.
        /// </summary>
        public override int MaxAccepted(Item item, int currentQuantity)
        {

            return 1;
            
        }
    }

    /// <summary>
    /// A serialized record of an item type with a quantity and a time; the type can be set only
    /// through the constructor, while Qty and Time stay writable.
    /// </summary>
    [Serialized]
    public class ItemTracker
    {
        [Serialized] private System.Type itemType = null;
        [Serialized] private int qty = 0;
        [Serialized] private float time = 0.0f;

        public int Qty
        {
            get => qty;
            set => this.qty = value;
        }
        public float Time {
            get => time;
            set => time = value;
        }
        public System.Type ItemType => itemType;



        public ItemTracker() : base()
        {
        }
        public ItemTracker(System.Type itemType, int qty, float time = 0) : this()
        {
        
            this.itemType = itemType;
            this.Qty = qty;
            this.Time = time;
        }
    }
}
