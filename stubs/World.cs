/*
 * Stands in for the game server's API (see README.md): world objects, their footprints and
 * components, placing and ticking them, players and their clicks, and blocks.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Eco.Core.Utils;
using Eco.Gameplay.Components;
using Eco.Gameplay.Interactions;
using Eco.Gameplay.Items;
using Eco.Gameplay.Players;
using Eco.Shared.Math;
using Eco.Shared.Utils;
using Eco.World;

namespace Eco.Gameplay.Objects
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public class RequireComponentAttribute : Attribute
    {
        public RequireComponentAttribute(Type componentType) => ComponentType = componentType;
        public Type ComponentType { get; }
    }

    /// <summary>A cell of a footprint, with the block that stands for the object there.</summary>
    public class BlockOccupancy
    {
        public BlockOccupancy(Vector3i offset, Type blockType = null) => (Offset, BlockType) = (offset, blockType);
        public Vector3i Offset { get; }
        public Type BlockType { get; }
    }

    public class BuildingWorldObjectBlock : Block { }

    public abstract class WorldObject
    {
        private static readonly ConcurrentDictionary<Type, BlockOccupancy[]> footprints = new();
        private readonly List<WorldObjectComponent> components = new List<WorldObjectComponent>();
        private readonly Dictionary<string, bool> animatedStates = new Dictionary<string, bool>();

        public static void AddOccupancy<T>(List<BlockOccupancy> occupancy) where T : WorldObject => AddOccupancyList(typeof(T), occupancy.ToArray());
        public static void AddOccupancyList(Type type, params BlockOccupancy[] occupancy) => footprints[type] = occupancy;

        /// <summary>The footprint that the type's static constructor registers, turned and moved to the position.</summary>
        internal static BlockOccupancy[] Footprint(Type type, Vector3i position, Quaternion rotation)
        {
            RuntimeHelpers.RunClassConstructor(type.TypeHandle);
            return footprints[type].Select(o => new BlockOccupancy(position + rotation.Rotate(o.Offset), o.BlockType)).ToArray();
        }

        public virtual string FriendlyName => GetType().Name;
        public Vector3i Position3i { get; private set; }
        public Quaternion Rotation { get; private set; }
        /// <summary>The cells the object takes in the world, with their blocks.</summary>
        public BlockOccupancy[] Occupancy { get; private set; }
        public IEnumerable<Vector3i> WorldOccupancy => Occupancy.Select(o => o.Offset);
        public IEnumerable<WorldObjectComponent> Components => components;
        public IReadOnlyDictionary<string, bool> AnimatedStates => animatedStates;
        /// <summary>False while the object's power grid has no supply; an object without one always operates.</summary>
        public bool Operating => GetComponent<PowerGridComponent>()?.PowerGrid.HasSupply ?? true;

        public T GetComponent<T>() where T : class => components.OfType<T>().FirstOrDefault();
        public bool HasComponent<T>() where T : class => GetComponent<T>() != null;
        public void SetAnimatedState(string name, bool value) => animatedStates[name] = value;

        protected internal virtual void Initialize() { }
        protected internal virtual void PostInitialize() { }
        public virtual void Tick() { }
        public virtual void Destroy() => WorldObjectManager.All.Remove(this);
        public virtual InteractResult OnActRight(InteractionContext context) => InteractResult.NoOp;

        internal void Place(Vector3i position, Quaternion rotation, BlockOccupancy[] occupancy)
        {
            GetType().GetCustomAttributes<RequireComponentAttribute>(true).Select(a => a.ComponentType).Distinct()
                .ForEach(type => components.Add((WorldObjectComponent)Activator.CreateInstance(type)));
            (Position3i, Rotation, Occupancy) = (position, rotation, occupancy);
            Initialize();
            PostInitialize();
        }
    }

    public abstract class DoorObject : WorldObject
    {
        public bool Open { get; private set; }

        public override InteractResult OnActRight(InteractionContext context)
        {
            Open = !Open;
            SetAnimatedState("Open", Open);
            return InteractResult.Success;
        }
    }

    public abstract class BaseRampObject : WorldObject { }

    public abstract class WorldObjectItem : Item
    {
        public abstract Type WorldObjectType { get; }
    }

    public abstract class WorldObjectItem<T> : WorldObjectItem where T : WorldObject
    {
        public override Type WorldObjectType => typeof(T);
    }

    public static class WorldObjectManager
    {
        public static ThreadSafeList<WorldObject> All { get; } = new ThreadSafeList<WorldObject>();
        /// <summary>The seconds that one world tick stands for.</summary>
        public static float TickDeltaTime { get; set; } = 1;

        /// <summary>Places the item's object when every cell of its footprint is free; null when one is taken.</summary>
        public static WorldObject TryPlaceWorldObject(Player player, WorldObjectItem item, Vector3i position, Quaternion rotation)
        {
            var occupancy = WorldObject.Footprint(item.WorldObjectType, position, rotation);
            // This stub checks a new footprint only against the cells of objects already placed,
            // so terrain and other blocks never stop a placement; the real server also refuses a
            // spot whose cells are filled by blocks.
            if (All.Any(placed => placed.WorldOccupancy.Intersect(occupancy.Select(o => o.Offset)).Any())) return null;
            var worldObject = (WorldObject)Activator.CreateInstance(item.WorldObjectType);
            worldObject.Place(position, rotation, occupancy);
            All.Add(worldObject);
            return worldObject;
        }

        public static void Tick() => All.ForEach(worldObject => worldObject.Tick());
    }
}

namespace Eco.Gameplay.Components
{
    public abstract class WorldObjectComponent
    {
        public virtual void Initialize() { }
    }

    public class PowerType { }
    public class ElectricPower : PowerType { }

    public class PowerGrid
    {
        public bool HasSupply { get; set; }
    }

    public class PowerGridComponent : WorldObjectComponent
    {
        public float Voltage { get; private set; }
        public PowerType PowerType { get; private set; }
        public PowerGrid PowerGrid { get; } = new PowerGrid();
        public void Initialize(float voltage, PowerType powerType) => (Voltage, PowerType) = (voltage, powerType);
    }

    public class PowerConsumptionComponent : WorldObjectComponent
    {
        public float Watts { get; private set; }
        public void Initialize(float watts) => Watts = watts;
    }

    public class MinimapComponent : WorldObjectComponent
    {
        public string Category { get; private set; }
        public void Initialize(string category) => Category = category;
    }

    public class AnimalTrapComponent : WorldObjectComponent
    {
        public List<string> Species { get; private set; }
        public void Initialize(List<string> species) => Species = species;
    }

    public class SolidGroundComponent : WorldObjectComponent { }
    public class AttachmentComponent : WorldObjectComponent { }
    public class LinkComponent : WorldObjectComponent { }
}

namespace Eco.Gameplay.Components.Auth
{
    public enum AuthModeType { Property, Inherited, All }

    public class PropertyAuthComponent : WorldObjectComponent
    {
        public AuthModeType? AuthMode { get; private set; }
        public void Initialize(AuthModeType authMode) => AuthMode = authMode;
    }
}

namespace Eco.Gameplay.Components.Storage
{
    public abstract class StorageComponent : WorldObjectComponent
    {
        public abstract Inventory Inventory { get; }
    }
}

namespace Eco.Gameplay.Interactions
{
    public enum InteractResult { NoOp, Success }

    public class InteractionContext
    {
        public Player Player { get; set; }
        public Item SelectedItem { get; set; }
        public Dictionary<string, object> Parameters { get; set; }
    }
}

namespace Eco.Gameplay.Players
{
    public class User
    {
        public Vector3 FacingDir { get; set; } = new Vector3(0, 0, 1);
    }

    public class Player
    {
        public User User { get; } = new User();
    }
}

namespace Eco.World
{
    public class Block { }
}

namespace Eco.World.Blocks
{
    public class ConstructedAttribute : Attribute { }

    public class RoadAttribute : Attribute
    {
        public RoadAttribute(float speed) => Speed = speed;
        public float Speed { get; }
    }
}

namespace Eco.Gameplay.Blocks
{
    public class StoneRoadWorldObjectBlock : Block { }
}
