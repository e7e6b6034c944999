/*
 * Describes the placed small asphalt ramp as a ramp object. Its static constructor registers which
 * cells the ramp fills, once for the type, before any instance exists.
 */
namespace LANNEVAN.Objects
{
    using System.Linq;
    using Eco.Core.Items;
    using Eco.Core.Utils;
    using Eco.Shared.Utils;
    using Eco.Gameplay.Blocks;
    using Eco.Gameplay.Economy;
    using Eco.Gameplay.Housing;
    using Eco.Gameplay.Items;
    using Eco.Gameplay.Economy;
    using Eco.Gameplay.Players;
    using Eco.Gameplay.Objects;
    using Eco.Gameplay.Components;
    using Eco.Gameplay.Housing.PropertyValues;
    using Eco.Shared.Math;
    using Eco.Shared.Localization;
    using Eco.Shared.Items;
    using Eco.Shared.Utils;
    using Eco.Shared.View;
    using Eco.Shared.Serialization;
    using Eco.Shared.Math;
    using Eco.Shared.Localization;
    using Eco.World.Blocks;

    [Serialized]
    public class SmallAsphaltRampLANNEVANObject : BaseRampObject
    {
        public override string FriendlyName { get { return "Small Asphalt Ramp"; } }

        static SmallAsphaltRampLANNEVANObject()
        {
            // XYZIterInclusive yields the points from (-2,0,0) to (0,0,0) inclusive, which gives x
            // = -2, -1 and 0. That is three cells in a single row along x, each filled with
            // SmallAsphaltRampBlock. ToArray materializes the lazy Select before it is registered.
            WorldObject.AddOccupancyList(typeof(SmallAsphaltRampLANNEVANObject), Vector3i.XYZIterInclusive(new Vector3i(-2, 0, 0), new Vector3i(0, 0, 0))
                                                                                                .Select(x => new BlockOccupancy(x, typeof(SmallAsphaltRampBlock))).ToArray());
        }
    }
}
