/*
 * Defines the inventory item that places a ConveyorBeltLANNEVANObject into the world, and gives
 * players its display name and tooltip text. ConveyorBeltLANNEVANRecipe produces this item, and
 * the generic argument of WorldObjectItem ties the item to the object it deploys.
 */
namespace LANNEVAN.Objects // NOTE: If you want to change the namespace, make sure you put it around the entire file, not around each class
{
    using Eco.Core.Items;
    using Eco.Core.Utils;
    using Eco.Shared.Utils;
    using Eco.Gameplay.Blocks;
    using Eco.Gameplay.Economy;
    using Eco.Gameplay.Housing;
    using Eco.Gameplay.Items;
    using Eco.Gameplay.Economy;
    using Eco.Gameplay.Players;
    using Eco.Gameplay.Objects;
    using Eco.Gameplay.Components;
    using Eco.Gameplay.Housing.PropertyValues;
    using Eco.Shared.Math;
    using Eco.Shared.Localization;
    using Eco.Shared.Items;
    using Eco.Shared.Utils;
    using Eco.Shared.View;
    using Eco.Shared.Serialization;
    using Eco.Shared.Math;
    using Eco.Shared.Localization;
    using Eco.World.Blocks;

    using Eco.Mods.TechTree;

    /// <summary>
    /// Stacks are capped at ten units, and each unit carries a weight of 2000.
    /// </summary>
    [Serialized]
    [MaxStackSize(10)]
    [Weight(2000)]
    public class ConveyorBeltLANNEVANItem : WorldObjectItem<ConveyorBeltLANNEVANObject>
    {
        public override string FriendlyName { get { return "Conveyor Belt"; } }
        public override string Description { get { return "Simply pushes items forward along the belt. Forward direction is indicated."; } }
    }
}
