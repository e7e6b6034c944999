/*
 * Provides the common base for filter module items: an empty item attribute that marks them, and
 * an abstract serialized item whose subclasses each expose the list of items their filter selects.
 */
using Eco.Gameplay.Components;
using Eco.Gameplay.Items;
using Eco.Gameplay.Modules;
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
    #region Base Filter Implementation

    public class FilterModuleLANNEVANAttribute : ItemAttribute
    {
        public FilterModuleLANNEVANAttribute() { }
    }

    [Serialized]
    public abstract class FilterModuleLANNEVANItem : Item
    {
        public abstract List<Item> FilterList { get; }

        protected FilterModuleLANNEVANItem() { }
    }
    #endregion
}
