/*
 * Stands in for the game server's content (see README.md): the skills, items and crafting tables
 * that the mod's recipes name.
 */
using Eco.Gameplay.Items;
using Eco.Gameplay.Objects;
using Eco.Gameplay.Skills;

namespace Eco.Mods.TechTree
{
    /// <summary>
    /// These skills are empty classes, unlike the game's, which declare their own names, levels and
    /// benefits.
    /// </summary>
    public class ElectronicEngineeringSkill : Skill { }
    public class ElectronicEngineeringEfficiencySkill : Skill { }
    public class ElectronicEngineeringSpeedSkill : Skill { }
    public class MechanicalEngineeringSkill : Skill { }
    public class MechanicsAssemblyEfficiencySkill : Skill { }
    public class MechanicsAssemblySpeedSkill : Skill { }
    public class LumberWoodworkingSkill : Skill { }
    public class StoneworkingSkill : Skill { }
    public class StoneworkingEfficiencySkill : Skill { }
    public class StoneworkingSpeedSkill : Skill { }
    public class RoadConstructionSkill : Skill { }
    public class RoadConstructionEfficiencySkill : Skill { }
    public class PredatoryInstinctsSkill : Skill { }

    /// <summary>
    /// These items override nothing, so the stub Item gives each its type name as friendly name,
    /// where the game's items declare their own.
    /// </summary>
    public class CopperWiringItem : Item { }
    public class GoldFlakesItem : Item { }
    public class CircuitItem : Item { }
    public class FiberglassItem : Item { }
    public class PistonItem : Item { }
    public class GearboxItem : Item { }
    public class BrickItem : Item { }
    public class IronIngotItem : Item { }
    public class CopperIngotItem : Item { }
    public class GoldIngotItem : Item { }
    public class LumberItem : Item { }
    [Carried] public class StoneItem : Item { }
    public class PitchItem : Item { }
    public class ConcreteItem : Item { }
    [Fuel] public class BoardItem : Item { }
    public class PlantFibersItem : Item { }

    public class ElectronicsAssemblyObject : WorldObject { }
    public class MachinistTableObject : WorldObject { }
    public class SawmillObject : WorldObject { }
    public class MasonryTableObject : WorldObject { }
    public class WainwrightTableObject : WorldObject { }
    public class WorkbenchObject : WorldObject { }
}
