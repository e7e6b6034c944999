/*
 * Declares the carried filter, a tagged filter module with a weight of 50 whose list holds
 * every item carried in the hands rather than kept on the toolbar.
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
    public class CarriedFilterLANNEVANItem : FilterModuleLANNEVANItem
    {
        public override string FriendlyName { get { return "Carried Filter"; } }
        public override string Description { get { return "Selects for all items carried in the hands."; } }
        /// <summary>
        /// Built once, when the class initializes; every instance shares it.
        /// </summary>
        private static List<Item> filterList = Item.AllItems.Where(item => item.Type.IsDefined(typeof(CarriedAttribute), true)).ToList();

        public override List<Item> FilterList => filterList;
    }
}
