/*
 * Defines the tool filter recipe, made at the electronics assembly station once electronic
 * engineering reaches level 1.
 */
using Eco.Gameplay.DynamicValues;
using Eco.Gameplay.Items;
using Eco.Gameplay.Skills;
using Eco.Gameplay.Systems.TextLinks;
using Eco.Mods.TechTree;

namespace LANNEVAN
{
    [RequiresSkill(typeof(ElectronicEngineeringSkill), 1)]
    public class ToolFilterLANNEVANRecipe : Recipe
    {
        public ToolFilterLANNEVANRecipe()
        {
            Products = new CraftingElement[]
            {
                new CraftingElement<ToolFilterLANNEVANItem>(1)
            };
            // Costs start at 2 copper wiring and 1 gold flakes and fall with the efficiency
            // skill's multiplicative strategy.
            Ingredients = new CraftingElement[]
            {
                new CraftingElement<CopperWiringItem>(typeof(ElectronicEngineeringEfficiencySkill),2f, ElectronicEngineeringEfficiencySkill.MultiplicativeStrategy),
                new CraftingElement<GoldFlakesItem>(typeof(ElectronicEngineeringEfficiencySkill),1f, ElectronicEngineeringEfficiencySkill.MultiplicativeStrategy)
            };
            // The 1-minute base time is scaled by the electronic engineering speed skill, and the
            // item's UI link names it.
            CraftMinutes = CreateCraftTimeValue(typeof(ToolFilterLANNEVANRecipe), Item.Get<ToolFilterLANNEVANItem>().UILink(), 1, typeof(ElectronicEngineeringSpeedSkill));
            this.Initialize("Tool Filter", typeof(ToolFilterLANNEVANRecipe));

            // Makes the recipe craftable at the electronics assembly station.
            CraftingComponent.AddRecipe(typeof(ElectronicsAssemblyObject), this);
        }
    }
}
