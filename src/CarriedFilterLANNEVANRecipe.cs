/*
 * Defines the carried filter recipe: 2 copper wiring and 1 gold flakes crafted at the electronics
 * assembly station once electronic engineering reaches level 1.
 */
using Eco.Gameplay.DynamicValues;
using Eco.Gameplay.Items;
using Eco.Gameplay.Skills;
using Eco.Gameplay.Systems.TextLinks;
using Eco.Mods.TechTree;

namespace LANNEVAN
{
    [RequiresSkill(typeof(ElectronicEngineeringSkill), 1)]
    public class CarriedFilterLANNEVANRecipe : Recipe
    {
        public CarriedFilterLANNEVANRecipe()
        {
            Products = new CraftingElement[]
            {
                new CraftingElement<CarriedFilterLANNEVANItem>(1)
            };
            // Both amounts scale with the electronic engineering efficiency skill through its
            // multiplicative strategy.
            Ingredients = new CraftingElement[]
            {
                new CraftingElement<CopperWiringItem>(typeof(ElectronicEngineeringEfficiencySkill),2f, ElectronicEngineeringEfficiencySkill.MultiplicativeStrategy),
                new CraftingElement<GoldFlakesItem>(typeof(ElectronicEngineeringEfficiencySkill),1f, ElectronicEngineeringEfficiencySkill.MultiplicativeStrategy)
            };
            // Starts from 1 minute and is shortened by the electronic engineering speed skill.
            CraftMinutes = CreateCraftTimeValue(typeof(CarriedFilterLANNEVANRecipe), Item.Get<CarriedFilterLANNEVANItem>().UILink(), 1, typeof(ElectronicEngineeringSpeedSkill));
            this.Initialize("Carried Filter", typeof(CarriedFilterLANNEVANRecipe));

            // Without this call the recipe is not offered at the electronics assembly station.
            CraftingComponent.AddRecipe(typeof(ElectronicsAssemblyObject), this);
        }
    }
}
