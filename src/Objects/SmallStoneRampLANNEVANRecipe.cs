/*
 * Builds the small stone ramp recipe in its constructor, names it, and registers it with two
 * crafting stations. Its ingredient counts scale with the road construction efficiency skill, and
 * its time scales with the road construction skill.
 */
namespace LANNEVAN.Objects
{
    using Eco.Core.Items;
    using Eco.Core.Utils;
    using Eco.Shared.Utils;
    using Eco.Gameplay.Blocks;
    using Eco.Gameplay.DynamicValues;
    using Eco.Gameplay.Economy;
    using Eco.Gameplay.Housing;
    using Eco.Gameplay.Items;
    using Eco.Gameplay.Economy;
    using Eco.Gameplay.Players;
    using Eco.Gameplay.Objects;
    using Eco.Gameplay.Civics.Objects;
    using Eco.Gameplay.Skills;
    using Eco.Gameplay.Systems.TextLinks;
    using Eco.Gameplay.Components;
    using Eco.Gameplay.Housing.PropertyValues;
    using Eco.Shared.Math;
    using Eco.Shared.Localization;
    using Eco.Shared.Items;
    using Eco.Shared.Utils;
    using Eco.Shared.View;
    using Eco.Shared.Math;
    using Eco.Shared.Localization;
    using Eco.Shared.Serialization;
    using Eco.World.Blocks;

    using Eco.Mods.TechTree; 
    
    [RequiresSkill(typeof(RoadConstructionSkill), 1)]
    public class SmallStoneRampLANNEVANRecipe : Recipe
    {
        public SmallStoneRampLANNEVANRecipe()
        {
            this.Products = new CraftingElement[]
            {
                new CraftingElement<SmallStoneRampLANNEVANItem>(),
            };
            // The 10 stone and 5 pitch are base amounts that RoadConstructionEfficiencySkill
            // reduces multiplicatively.
            this.Ingredients = new CraftingElement[]
            {
                new CraftingElement<StoneItem>(typeof(RoadConstructionEfficiencySkill), 10, RoadConstructionEfficiencySkill.MultiplicativeStrategy),
                new CraftingElement<PitchItem>(typeof(RoadConstructionEfficiencySkill), 5, RoadConstructionEfficiencySkill.MultiplicativeStrategy),
            };
            // The craft time has a base of 1 minute and is scaled by RoadConstructionSkill.
            this.CraftMinutes = CreateCraftTimeValue(typeof(SmallStoneRampLANNEVANRecipe), Item.Get<SmallStoneRampLANNEVANItem>().UILink(), 1, typeof(RoadConstructionSkill));
            this.Initialize("Stone Ramp", typeof(SmallStoneRampLANNEVANRecipe));
            // The same recipe instance is added to both the wainwright table and the masonry
            // table, so either station can craft it.
            CraftingComponent.AddRecipe(typeof(WainwrightTableObject), this);
            CraftingComponent.AddRecipe(typeof(MasonryTableObject), this);
        }
    }
}
