/*
 * Creates every Recipe subclass in the mod's assembly by reflection and checks each one as a line
 * of text: name, crafting tables, required skill, ingredients, products and craft time. The lines
 * are compared as one ordinally sorted list. Tables come from CraftingComponent.RecipesByTable, so
 * the test expects a recipe to be registered there just by being constructed.
 */
using System;
using System.Linq;
using System.Reflection;
using Eco.Gameplay.DynamicValues;
using Eco.Gameplay.Items;
using Eco.Gameplay.Skills;
using Xunit;

namespace LANNEVAN.Tests
{
    public class LoadingTests
    {
        [Fact]
        public void ConstructingEveryRecipeRegistersItAtItsTablesWithItsNameSkillIngredientsAndTime()
        {
            // The assembly of FilterModuleLANNEVANItem stands for the mod. IsSubclassOf also
            // catches indirect subclasses, and CreateInstance needs each of them to have a public
            // parameterless constructor.
            var recipes = typeof(FilterModuleLANNEVANItem).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(Recipe)))
                .Select(t => (Recipe)Activator.CreateInstance(t)).ToList();

            // Writes a quantity as its base value, followed by the skill name when it scales with
            // a skill; a base of 2 with ElectronicEngineeringEfficiencySkill gives "2
            // ElectronicEngineeringEfficiencySkill".
            static string Value(IDynamicValue v) => v.BaseValue + (v.SkillType == null ? "" : " " + v.SkillType.Name);
            // Joins six fields with " | ": the name; the sorted names of every table whose list
            // holds the recipe; skill and level; ingredients and products in the recipe's own
            // order; and craft minutes, marked constant when they are a ConstantValue.
            string Describe(Recipe r) => string.Join(" | ", r.Name,
                string.Join(" ", CraftingComponent.RecipesByTable.Where(t => t.Value.Contains(r)).Select(t => t.Key.Name).OrderBy(n => n)),
                r.RecipeType.GetCustomAttribute<RequiresSkillAttribute>() is var s ? $"{s.SkillType.Name} {s.Level}" : "",
                string.Join(", ", r.Ingredients.Select(e => $"{Value(e.Quantity)} {e.Item.Type.Name}")),
                string.Join(", ", r.Products.Select(e => $"{Value(e.Quantity)} {e.Item.Type.Name}")),
                Value(r.CraftMinutes) + (r.CraftMinutes is ConstantValue ? " constant" : ""));

            // Shared tails of the six filter lines and of the two conveyor lines.
            const string filterCost = "ElectronicsAssemblyObject | ElectronicEngineeringSkill 1 | 2 ElectronicEngineeringEfficiencySkill CopperWiringItem, 1 ElectronicEngineeringEfficiencySkill GoldFlakesItem";
            const string liftCost = "2 MechanicsAssemblyEfficiencySkill PistonItem, 1 MechanicsAssemblyEfficiencySkill GearboxItem, 4 MechanicsAssemblyEfficiencySkill BrickItem";
            // Ordinal sorting keeps the expected order independent of culture. A recipe made at
            // two tables, such as the stone ramp, lists both in one field, separated by a space.
            Assert.Equal(new[]
            {
                $"All Filter | {filterCost} | 1 AllFilterLANNEVANItem | 1 ElectronicEngineeringSpeedSkill",
                "Block Scanner | ElectronicsAssemblyObject | ElectronicEngineeringSkill 1 | 12 ElectronicEngineeringEfficiencySkill CircuitItem, 12 ElectronicEngineeringEfficiencySkill FiberglassItem | 1 BlockScannerLANNEVANItem | 15 constant",
                $"Carried Filter | {filterCost} | 1 CarriedFilterLANNEVANItem | 1 ElectronicEngineeringSpeedSkill",
                $"Conveyor Belt | MachinistTableObject | MechanicalEngineeringSkill 1 | {liftCost} | 1 ConveyorBeltLANNEVANItem | 1 MechanicsAssemblySpeedSkill",
                $"Food Filter | {filterCost} | 1 FoodFilterLANNEVANItem | 1 ElectronicEngineeringSpeedSkill",
                $"Fuel Filter | {filterCost} | 1 FuelFilterLANNEVANItem | 1 ElectronicEngineeringSpeedSkill",
                "Hare Trap | WorkbenchObject | PredatoryInstinctsSkill 3 | 15 BoardItem, 40 PlantFibersItem | 1 HareTrapLANNEVANItem | 5 constant",
                $"Ingot Filter | {filterCost} | 1 IngotFilterLANNEVANItem | 1 ElectronicEngineeringSpeedSkill",
                "Inventory Inserter | MachinistTableObject | MechanicalEngineeringSkill 1 | 3 MechanicsAssemblyEfficiencySkill PistonItem, 3 MechanicsAssemblyEfficiencySkill GearboxItem, 12 MechanicsAssemblyEfficiencySkill IronIngotItem | 1 InventoryInserterLANNEVANItem | 30 MechanicsAssemblySpeedSkill",
                $"Item Lift Conveyor | MachinistTableObject | MechanicalEngineeringSkill 1 | {liftCost} | 1 ItemLiftLANNEVANItem | 1 MechanicsAssemblySpeedSkill",
                "Large Wood Gate | SawmillObject | LumberWoodworkingSkill 3 | 6 LumberItem | 1 LargeWoodGateLANNEVANItem | 8 constant",
                "Rolling stone door | MasonryTableObject | StoneworkingSkill 1 | 100 StoneworkingEfficiencySkill StoneItem, 100 StoneworkingEfficiencySkill PitchItem | 1 RollingStoneDoorLANNEVANItem | 30 StoneworkingSpeedSkill",
                "Small Asphalt Ramp | WainwrightTableObject | RoadConstructionSkill 1 | 2 RoadConstructionEfficiencySkill StoneItem, 2 RoadConstructionEfficiencySkill ConcreteItem | 1 SmallAsphaltRampLANNEVANItem | 1 RoadConstructionSkill",
                "Small Wood Gate | SawmillObject | LumberWoodworkingSkill 1 | 1 LumberItem | 1 SmallWoodGateLANNEVANItem | 3 constant",
                "Stone Ramp | MasonryTableObject WainwrightTableObject | RoadConstructionSkill 1 | 10 RoadConstructionEfficiencySkill StoneItem, 5 RoadConstructionEfficiencySkill PitchItem | 1 SmallStoneRampLANNEVANItem | 1 RoadConstructionSkill",
                $"Tool Filter | {filterCost} | 1 ToolFilterLANNEVANItem | 1 ElectronicEngineeringSpeedSkill",
            }, recipes.Select(Describe).OrderBy(d => d, StringComparer.Ordinal));
        }
    }
}
