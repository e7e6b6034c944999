// Does the server's part for the tests: an empty world for each test, placing an item's object as a
// player facing a way, switching power and ticking. The world is shared, so tests run one at a time.
using System.Linq;
using Eco.Gameplay.Components;
using Eco.Gameplay.Components.Storage;
using Eco.Gameplay.Items;
using Eco.Gameplay.Objects;
using Eco.Gameplay.Players;
using Eco.Shared.Math;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LANNEVAN.Tests
{
    public abstract class WorldTest
    {
        protected static readonly Vector3 North = new(0, 0, 1), East = new(1, 0, 0), South = new(0, 0, -1), West = new(-1, 0, 0);
        protected static readonly Player Player = new Player();

        protected WorldTest()
        {
            WorldObjectManager.All.ToList().ForEach(worldObject => worldObject.Destroy());
            WorldObjectManager.TickDeltaTime = 1;
        }

        protected static WorldObject Place<TItem>(int x, int y, int z, Vector3? facing = null) where TItem : WorldObjectItem
            => WorldObjectManager.TryPlaceWorldObject(Player, Item.Get<TItem>(), new Vector3i(x, y, z), (facing ?? North).ToQuat());

        protected static void Tick(int ticks)
        {
            for (; ticks > 0; ticks--) WorldObjectManager.Tick();
        }

        protected static void PowerOn(WorldObject worldObject) => worldObject.GetComponent<PowerGridComponent>().PowerGrid.HasSupply = true;
        protected static Inventory Storage(WorldObject worldObject) => worldObject.GetComponent<StorageComponent>().Inventory;
        protected static int Count<TItem>(WorldObject worldObject) => Storage(worldObject).TotalNumberOfItems(typeof(TItem));
    }
}
