/*
 * Defines how the inventory inserter is crafted. One inserter is made from pistons, gearboxes and
 * iron ingots at the machinist table. It needs Mechanical Engineering level 1, and the recipe
 * registers itself with the table when constructed.
 */
using Eco.Gameplay.DynamicValues;
using Eco.Gameplay.Items;
using Eco.Gameplay.Systems.NewTooltip;
using Eco.Gameplay.Systems.TextLinks;
using Eco.Mods.TechTree;
using Eco.Gameplay.Skills;
using Eco.Shared.Localization;
using LANNEVAN.Objects;

namespace LANNEVAN.Objects
{
    [RequiresSkill(typeof(MechanicalEngineeringSkill), 1)]
    public class InventoryInserterLANNEVANRecipe : Recipe
    {
        public InventoryInserterLANNEVANRecipe()
        {
            this.Products = new CraftingElement[]
                {
                    new CraftingElement<InventoryInserterLANNEVANItem>(1)
                };
            // Each count is a base amount that the crafter's assembly efficiency skill scales down
            // multiplicatively, so 3, 3 and 12 are the amounts before any reduction.
            this.Ingredients = new CraftingElement[]
                {
                    new CraftingElement<PistonItem>(typeof(MechanicsAssemblyEfficiencySkill), 3f, MechanicsAssemblyEfficiencySkill.MultiplicativeStrategy),
                    new CraftingElement<GearboxItem>(typeof(MechanicsAssemblyEfficiencySkill), 3f, MechanicsAssemblyEfficiencySkill.MultiplicativeStrategy),
                    new CraftingElement<IronIngotItem>(typeof(MechanicsAssemblyEfficiencySkill), 12f, MechanicsAssemblyEfficiencySkill.MultiplicativeStrategy)
                };
            // The 30-minute base craft time shrinks with the assembly speed skill. The same value
            // object is registered both for the recipe and as a skill benefit, so both list the
            // same scaled time.
            SkillModifiedValue value = new SkillModifiedValue(30f, MechanicsAssemblySpeedSkill.MultiplicativeStrategy, typeof(MechanicsAssemblySpeedSkill), Localizer.DoStr("craft time"));
            SkillModifiedValueManager.AddBenefitForObject(typeof(InventoryInserterLANNEVANRecipe), Item.Get<InventoryInserterLANNEVANItem>().UILink(), value);
            SkillModifiedValueManager.AddSkillBenefit(Item.Get<InventoryInserterLANNEVANItem>().UILink(), value);
            this.CraftMinutes = value;
            // Products, ingredients and craft time are all assigned before Initialize runs and
            // before the recipe is added to the machinist table.
            this.Initialize("Inventory Inserter", typeof(InventoryInserterLANNEVANRecipe));
            CraftingComponent.AddRecipe(typeof(MachinistTableObject), this);
        }
    }
}
