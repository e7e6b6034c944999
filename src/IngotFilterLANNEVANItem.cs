/*
 * Declares the ingot filter, a tagged filter module with a weight of 50 whose list holds the iron,
 * copper and gold ingot items.
 */
using Eco.Gameplay.Components;
using Eco.Gameplay.Items;
using Eco.Gameplay.Modules;
using Eco.Gameplay.Skills;
using Eco.Mods.TechTree;
using Eco.Shared;
using Eco.Shared.Math;
using Eco.Shared.Serialization;
using Eco.Shared.Localization;
using Eco.World.Blocks;
using Eco.World;
using System.Collections.Generic;

namespace LANNEVAN
{
    [Serialized]
    [Weight(50)]
    [FilterModuleLANNEVAN]
    public class IngotFilterLANNEVANItem : FilterModuleLANNEVANItem
    {
        public override string FriendlyName { get { return "Ingot Filter"; } }
        public override string Description { get { return "Selects for all metal ingots."; } }
        /// <summary>
        /// CreateFilter builds this list once, when the class initializes, by looking up each ingot
        /// by its type name; every instance shares it, and FilterList returns this same list.
        /// </summary>
        private static List<Item> filterList = CreateFilter();

        public override List<Item> FilterList => filterList;


        private static List<Item> CreateFilter()
        {
            List<Item> ingots = new List<Item>();
            ingots.Add(Item.Get("IronIngotItem"));
            ingots.Add(Item.Get("CopperIngotItem"));
            ingots.Add(Item.Get("GoldIngotItem"));
            return ingots;
        }
    }
}
