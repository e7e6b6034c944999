/*
 * Builds the large wood gate recipe in its constructor and registers it with the sawmill. Unlike
 * the skill-scaled recipes, its cost and its craft time are both fixed numbers.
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

    /// <summary>
    /// The recipe needs Lumber Woodworking at level 3, which is higher than the level 1 the small
    /// wood gate asks for.
    /// </summary>
    [RequiresSkill(typeof(LumberWoodworkingSkill), 3)]
    public class LargeWoodGateLANNEVANRecipe : Recipe
    {
        public LargeWoodGateLANNEVANRecipe()
        {
            this.Products = new CraftingElement[]
            {
                new CraftingElement<LargeWoodGateLANNEVANItem>(),
            };
            // The recipe takes six lumber with no efficiency skill attached, so no skill level
            // lowers the count.
            this.Ingredients = new CraftingElement[]
            {
                new CraftingElement<LumberItem>(6),
            };
            // A ConstantValue of 8 minutes ignores speed skills, so every crafter waits the same
            // time.
            this.CraftMinutes = new ConstantValue(8);
            this.Initialize("Large Wood Gate", typeof(LargeWoodGateLANNEVANRecipe));
            // The recipe is registered only at SawmillObject.
            CraftingComponent.AddRecipe(typeof(SawmillObject), this);
        }
    }
}
