/*
 * Declares the serializable block type that fills each cell of the small asphalt ramp.
 * SmallAsphaltRampLANNEVANObject places it at all three of its offsets, and it carries the
 * Constructed, Road(1) and skill attributes with no members of its own.
 */
namespace LANNEVAN.Objects
{
    using Eco.Core.Items;
    using Eco.Core.Utils;
    using Eco.Shared.Utils;
    using Eco.Gameplay.Blocks;
    using Eco.Gameplay.Items;
    using Eco.Gameplay.Objects;
    using Eco.Gameplay.Skills;
    using Eco.Shared.Math;
    using Eco.Shared.Localization;
    using Eco.Shared.Serialization;
    using Eco.World;
    using Eco.World.Blocks;

    using Eco.Mods.TechTree;

    [Serialized]
    [Constructed]
    [Road(1)]
    [RequiresSkill(typeof(RoadConstructionEfficiencySkill), 1)]
    public class SmallAsphaltRampBlock : Block
    {
    }
}
