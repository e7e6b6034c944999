/*
 * Defines the food filter recipe, available at the electronics assembly station to players with
 * electronic engineering level 1.
 */
using Eco.Gameplay.DynamicValues;
using Eco.Gameplay.Items;
using Eco.Gameplay.Skills;
using Eco.Gameplay.Systems.TextLinks;
using Eco.Mods.TechTree;

namespace LANNEVAN
{
    [RequiresSkill(typeof(ElectronicEngineeringSkill), 1)]
    public class FoodFilterLANNEVANRecipe : Recipe
    {
        public FoodFilterLANNEVANRecipe()
        {
            Products = new CraftingElement[]
            {
                new CraftingElement<FoodFilterLANNEVANItem>(1)
            };
            // Base amounts are 2 copper wiring and 1 gold flakes; the efficiency skill scales both
            // through its multiplicative strategy.
            Ingredients = new CraftingElement[]
            {
                new CraftingElement<CopperWiringItem>(typeof(ElectronicEngineeringEfficiencySkill),2f, ElectronicEngineeringEfficiencySkill.MultiplicativeStrategy),
                new CraftingElement<GoldFlakesItem>(typeof(ElectronicEngineeringEfficiencySkill),1f, ElectronicEngineeringEfficiencySkill.MultiplicativeStrategy)
            };
            // Uses a 1-minute base time, which the electronic engineering speed skill shortens.
            CraftMinutes = CreateCraftTimeValue(typeof(FoodFilterLANNEVANRecipe), Item.Get<FoodFilterLANNEVANItem>().UILink(), 1, typeof(ElectronicEngineeringSpeedSkill));
            this.Initialize("Food Filter", typeof(FoodFilterLANNEVANRecipe));

            // Registers the recipe at the electronics assembly station.
            CraftingComponent.AddRecipe(typeof(ElectronicsAssemblyObject), this);
        }
    }
}
