/*
 * Defines how one item lift is crafted from two pistons, a gearbox and four bricks at the
 * machinist table. It is available from Mechanical Engineering level 1, and the ingredient counts
 * shrink with the efficiency skill.
 */
using Eco.Gameplay.DynamicValues;
using Eco.Gameplay.Items;
using Eco.Gameplay.Systems.TextLinks;
using Eco.Mods.TechTree;
using Eco.Gameplay.Skills;
using LANNEVAN.Objects;

namespace LANNEVAN.Objects
{
    //Your recipe class. This is where the recipe for an item is defined.
    //The name here does not matter, though by convention we use the name of the item, and Recipe, IE <ItemName>Recipe.
    //Here you can place additional interfaces or restrict the skills needed to initialize the recipe.
    [RequiresSkill(typeof(MechanicalEngineeringSkill), 1)]
    public class ItemLiftLANNEVANRecipe : Recipe
    {
        public ItemLiftLANNEVANRecipe()
        {
            this.Products = new CraftingElement[]
                {
                    new CraftingElement<ItemLiftLANNEVANItem>(1)
                };
            // These 2, 1 and 4 are base quantities, which the crafter's assembly efficiency skill
            // multiplies down.
            this.Ingredients = new CraftingElement[]
                {
                    new CraftingElement<PistonItem>(typeof(MechanicsAssemblyEfficiencySkill), 2f, MechanicsAssemblyEfficiencySkill.MultiplicativeStrategy),
                    new CraftingElement<GearboxItem>(typeof(MechanicsAssemblyEfficiencySkill), 1f, MechanicsAssemblyEfficiencySkill.MultiplicativeStrategy),
                    new CraftingElement<BrickItem>(typeof(MechanicsAssemblyEfficiencySkill), 4f, MechanicsAssemblyEfficiencySkill.MultiplicativeStrategy)
                };
            // The helper builds the skill-scaled craft time in one call from a 1-minute base and
            // the speed skill, where the inserter recipe builds the same kind of value by hand.
            this.CraftMinutes = CreateCraftTimeValue(typeof(ItemLiftLANNEVANRecipe), Item.Get<ItemLiftLANNEVANItem>().UILink(), 1f, typeof(MechanicsAssemblySpeedSkill));

            this.Initialize("Item Lift Conveyor", typeof(ItemLiftLANNEVANRecipe));
            CraftingComponent.AddRecipe(typeof(MachinistTableObject), this);
        }
    }
}
