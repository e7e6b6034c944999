/*
 * Defines the item that deploys a SmallStoneRampLANNEVANObject and gives it the name and
 * description players see. SmallStoneRampLANNEVANRecipe crafts it.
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
    using Eco.Gameplay.Players;
    using Eco.Gameplay.Objects;
    using Eco.Gameplay.Components;
    using Eco.Gameplay.Housing.PropertyValues;
    using Eco.Shared.Math;
    using Eco.Shared.Localization;
    using Eco.Shared.Items;
    using Eco.Shared.View;
    using Eco.Shared.Serialization;
    using Eco.World.Blocks;

    using Eco.Mods.TechTree;

    /// <summary>
    /// The item is grouped under Road Items, and the generic argument binds it to the stone ramp
    /// object.
    /// </summary>
    [Serialized]
    [ItemGroup("Road Items")]
    public class SmallStoneRampLANNEVANItem : WorldObjectItem<SmallStoneRampLANNEVANObject>
    {
        public override string FriendlyName { get { return "Small Stone Ramp"; } }
        public override string Description { get { return "4 x 1 Stone Ramp."; } }
    }
}
