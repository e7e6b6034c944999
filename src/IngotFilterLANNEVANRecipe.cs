/*
 * Defines the ingot filter recipe, crafted at the electronics assembly station by players with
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
    public class IngotFilterLANNEVANRecipe : Recipe
    {
        public IngotFilterLANNEVANRecipe()
        {
            Products = new CraftingElement[]
            {
                new CraftingElement<IngotFilterLANNEVANItem>(1)
            };
            // Takes 2 copper wiring and 1 gold flakes at base, both lowered by the efficiency
            // skill's multiplicative strategy.
            Ingredients = new CraftingElement[]
            {
                new CraftingElement<CopperWiringItem>(typeof(ElectronicEngineeringEfficiencySkill),2f, ElectronicEngineeringEfficiencySkill.MultiplicativeStrategy),
                new CraftingElement<GoldFlakesItem>(typeof(ElectronicEngineeringEfficiencySkill),1f, ElectronicEngineeringEfficiencySkill.MultiplicativeStrategy)
            };
            // A 1-minute base craft time, reduced by the electronic engineering speed skill.
            CraftMinutes = CreateCraftTimeValue(typeof(IngotFilterLANNEVANRecipe), Item.Get<IngotFilterLANNEVANItem>().UILink(), 1, typeof(ElectronicEngineeringSpeedSkill));
            this.Initialize("Ingot Filter", typeof(IngotFilterLANNEVANRecipe));

            // Puts the recipe on the electronics assembly station's recipe list.
            CraftingComponent.AddRecipe(typeof(ElectronicsAssemblyObject), this);
        }
    }
}
