/*
 * Builds the small asphalt ramp recipe in its constructor and registers it at the wainwright
 * table. Its ingredient counts scale with the road construction efficiency skill, and its time
 * scales with the road construction skill. Products, Ingredients and CraftMinutes are set before
 * Initialize and AddRecipe run.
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
    public class SmallAsphaltRampLANNEVANRecipe : Recipe
    {
        public SmallAsphaltRampLANNEVANRecipe()
        {
            this.Products = new CraftingElement[]
            {
                new CraftingElement<SmallAsphaltRampLANNEVANItem>(),
            };
            // The 2 stone and 2 concrete are base amounts that RoadConstructionEfficiencySkill
            // reduces multiplicatively.
            this.Ingredients = new CraftingElement[]
            {
                new CraftingElement<StoneItem>(typeof(RoadConstructionEfficiencySkill), 2, RoadConstructionEfficiencySkill.MultiplicativeStrategy),
                new CraftingElement<ConcreteItem>(typeof(RoadConstructionEfficiencySkill), 2, RoadConstructionEfficiencySkill.MultiplicativeStrategy),
            };
            // The craft time is 1 minute at base and is scaled by RoadConstructionSkill, which is
            // also the skill that gates the recipe.
            this.CraftMinutes = CreateCraftTimeValue(typeof(SmallAsphaltRampLANNEVANRecipe), Item.Get<SmallAsphaltRampLANNEVANItem>().UILink(), 1, typeof(RoadConstructionSkill));
            this.Initialize("Small Asphalt Ramp", typeof(SmallAsphaltRampLANNEVANRecipe));
            // The recipe is registered only at WainwrightTableObject.
            CraftingComponent.AddRecipe(typeof(WainwrightTableObject), this);
        }
    }
}
