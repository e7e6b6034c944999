/*
 * Defines the crafting recipe for the all filter module, made at the electronics assembly station
 * and unlocked by electronic engineering level 1.
 */
using Eco.Gameplay.DynamicValues;
using Eco.Gameplay.Items;
using Eco.Gameplay.Skills;
using Eco.Gameplay.Systems.TextLinks;
using Eco.Mods.TechTree;

namespace LANNEVAN
{
    [RequiresSkill(typeof(ElectronicEngineeringSkill), 1)]
    public class AllFilterLANNEVANRecipe : Recipe
    {
        public AllFilterLANNEVANRecipe()
        {
            Products = new CraftingElement[]
            {
                new CraftingElement<AllFilterLANNEVANItem>(1)
            };
            // Base costs are 2 copper wiring and 1 gold flakes, each reduced through the
            // efficiency skill's multiplicative strategy.
            Ingredients = new CraftingElement[]
            {
                new CraftingElement<CopperWiringItem>(typeof(ElectronicEngineeringEfficiencySkill),2f, ElectronicEngineeringEfficiencySkill.MultiplicativeStrategy),
                new CraftingElement<GoldFlakesItem>(typeof(ElectronicEngineeringEfficiencySkill),1f, ElectronicEngineeringEfficiencySkill.MultiplicativeStrategy)
            };
            // Base craft time is 1 minute, scaled by the electronic engineering speed skill; the
            // item's UI link labels this time value.
            CraftMinutes = CreateCraftTimeValue(typeof(AllFilterLANNEVANRecipe), Item.Get<AllFilterLANNEVANItem>().UILink(), 1, typeof(ElectronicEngineeringSpeedSkill));
            this.Initialize("All Filter", typeof(AllFilterLANNEVANRecipe));

            CraftingComponent.AddRecipe(typeof(ElectronicsAssemblyObject), this);
        }
    }
    
}
