/*
 * Declares the all filter, a tagged filter module with a weight of 50 whose list holds
 * every item the server knows.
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
    public class AllFilterLANNEVANItem : FilterModuleLANNEVANItem
    {
        public override string FriendlyName { get { return "All Filter"; } }
        public override string Description { get { return "Selects for every item."; } }
        /// <summary>
        /// Built once, when the class initializes; every instance shares it.
        /// </summary>
        private static List<Item> filterList = Item.AllItems.ToList();

        public override List<Item> FilterList => filterList;
    }
}
