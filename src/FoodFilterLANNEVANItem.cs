/*
 * Declares the food filter, a tagged filter module with a weight of 50 whose list holds
 * every food item.
 */
using Eco.Gameplay.Items;
using Eco.Shared.Serialization;
using System.Collections.Generic;
using System.Linq;

namespace LANNEVAN
{
    [Serialized]
    [Weight(50)]
    [FilterModuleLANNEVAN]
    public class FoodFilterLANNEVANItem : FilterModuleLANNEVANItem
    {
        public override string FriendlyName { get { return "Food Filter"; } }
        public override string Description { get { return "Selects for all food."; } }
        /// <summary>
        /// Built once, when the class initializes; every instance shares it.
        /// </summary>
        private static List<Item> filterList = Item.AllItems.Where(item => item is FoodItem).ToList();

        public override List<Item> FilterList => filterList;
    }
}
