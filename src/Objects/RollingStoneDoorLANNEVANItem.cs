/*
 * Defines the inventory item that places a RollingStoneDoorLANNEVANObject and supplies its display
 * name and tooltip. RollingStoneDoorLANNEVANRecipe crafts it at the masonry table.
 */
namespace LANNEVAN.Objects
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
    /// The generic argument links the item to the object it deploys. Unlike the conveyor belt item,
    /// no stack size or weight attribute is set.
    /// </summary>
    [Serialized]
    public class RollingStoneDoorLANNEVANItem : WorldObjectItem<RollingStoneDoorLANNEVANObject>
    {
        public override string FriendlyName { get { return "Rolling Stone Door"; } }
        public override string Description { get { return "A rolling stone door for your Dwarven mine"; } }
    }
}
