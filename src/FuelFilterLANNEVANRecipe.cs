/*
 * Defines the fuel filter recipe, crafted at the electronics assembly station with electronic
 * engineering level 1 from copper wiring and gold flakes.
 */
using Eco.Gameplay.DynamicValues;
using Eco.Gameplay.Items;
using Eco.Gameplay.Skills;
using Eco.Gameplay.Systems.TextLinks;
using Eco.Mods.TechTree;

namespace LANNEVAN
{
    [RequiresSkill(typeof(ElectronicEngineeringSkill), 1)]
    public class FuelFilterLANNEVANRecipe : Recipe
    {
        public FuelFilterLANNEVANRecipe()
        {
            Products = new CraftingElement[]
            {
                new CraftingElement<FuelFilterLANNEVANItem>(1)
            };
            // Uses 2 copper wiring and 1 gold flakes as base amounts, which the efficiency skill
            // lowers multiplicatively.
            Ingredients = new CraftingElement[]
            {
                new CraftingElement<CopperWiringItem>(typeof(ElectronicEngineeringEfficiencySkill),2f, ElectronicEngineeringEfficiencySkill.MultiplicativeStrategy),
                new CraftingElement<GoldFlakesItem>(typeof(ElectronicEngineeringEfficiencySkill),1f, ElectronicEngineeringEfficiencySkill.MultiplicativeStrategy)
            };
            // A 1-minute base time, scaled by the electronic engineering speed skill.
            CraftMinutes = CreateCraftTimeValue(typeof(FuelFilterLANNEVANRecipe), Item.Get<FuelFilterLANNEVANItem>().UILink(), 1, typeof(ElectronicEngineeringSpeedSkill));
            this.Initialize("Fuel Filter", typeof(FuelFilterLANNEVANRecipe));

            // Adds the recipe to the electronics assembly station's crafting list.
            CraftingComponent.AddRecipe(typeof(ElectronicsAssemblyObject), this);
        }
    }
}
