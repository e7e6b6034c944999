/*
 * Declares the fuel filter, a tagged filter module with a weight of 50 whose list holds
 * every item that burns as fuel.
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
    public class FuelFilterLANNEVANItem : FilterModuleLANNEVANItem
    {
        public override string FriendlyName { get { return "Fuel Filter"; } }
        public override string Description { get { return "Selects for all items that burn as fuel."; } }
        /// <summary>
        /// Built once, when the class initializes; every instance shares it.
        /// </summary>
        private static List<Item> filterList = Item.AllItems.Where(item => item.Type.IsDefined(typeof(FuelAttribute), true)).ToList();

        public override List<Item> FilterList => filterList;
    }
}
