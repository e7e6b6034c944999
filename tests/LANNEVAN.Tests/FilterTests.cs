/*
 * Checks which of five sample kinds (a food, a tool, boards, stone and iron ingots) each filter
 * module's FilterList holds, and that the ingot filter keeps one fixed, ordered list.
 */
using System.Linq;
using Eco.Gameplay.Items;
using Eco.Mods.TechTree;
using Xunit;

namespace LANNEVAN.Tests
{
    // A food and a tool, as the server's content, which the stand-in lacks.
    public class TestFoodItem : FoodItem { }
    public class TestToolItem : ToolItem { }

    public class FilterTests
    {
        [Fact]
        public void EachFilterHoldsItsKindAndLeavesOutTheOthers()
        {
            var kinds = new Item[] { Item.Get<TestFoodItem>(), Item.Get<TestToolItem>(), Item.Get<BoardItem>(), Item.Get<StoneItem>(), Item.Get<IronIngotItem>() };
            // Sorting the matched names makes the check independent of FilterList order.
            string[] Selects<TFilter>() where TFilter : FilterModuleLANNEVANItem
                => Item.Get<TFilter>().FilterList.Intersect(kinds).Select(i => i.Type.Name).OrderBy(n => n).ToArray();

            Assert.Equal(new[] { "TestFoodItem" }, Selects<FoodFilterLANNEVANItem>());
            Assert.Equal(new[] { "TestToolItem" }, Selects<ToolFilterLANNEVANItem>());
            Assert.Equal(new[] { "BoardItem" }, Selects<FuelFilterLANNEVANItem>());
            Assert.Equal(new[] { "StoneItem" }, Selects<CarriedFilterLANNEVANItem>());
            Assert.Equal(new[] { "BoardItem", "IronIngotItem", "StoneItem", "TestFoodItem", "TestToolItem" }, Selects<AllFilterLANNEVANItem>());
            // Compared unsorted, so the order of the ingot list counts.
            Assert.Equal(new[] { "IronIngotItem", "CopperIngotItem", "GoldIngotItem" }, Item.Get<IngotFilterLANNEVANItem>().FilterList.Select(i => i.Type.Name));
            // A new instance returns the very list object that Item.Get's instance holds.
            Assert.Same(Item.Get<IngotFilterLANNEVANItem>().FilterList, new IngotFilterLANNEVANItem().FilterList);
        }
    }
}
