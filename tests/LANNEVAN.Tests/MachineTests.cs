/*
 * Tests the item lift, conveyor belt and inventory inserter in the shared test world, plus two
 * storage components built on their own. Machines are placed side by side with the default North
 * facing, so "front" is +Z. They are fed through their storage inventories and advanced by
 * one-second ticks, and the item count in each storage shows where things went. The lift's waiting
 * is also traced through its ItemTraveller entries of quantity and time.
 */
using System.Collections.Generic;
using System.Linq;
using Eco.Gameplay.Interactions;
using Eco.Gameplay.Items;
using Eco.Gameplay.Objects;
using Eco.Mods.TechTree;
using Eco.Shared;
using Eco.Shared.Math;
using LANNEVAN.Objects;
using Xunit;

namespace LANNEVAN.Tests
{
    public class ItemLiftTests : WorldTest
    {
        [Fact]
        public void PoweredLiftPassesItemsUpAfterMoreThanFourSecondsElseForwardAndUnpoweredNothing()
        {
            // The lift has a second lift directly on top and a belt in front, on +Z.
            var lift = Place<ItemLiftLANNEVANItem>(0, 0, 0);
            var above = Place<ItemLiftLANNEVANItem>(0, 1, 0);
            var front = Place<ConveyorBeltLANNEVANItem>(0, 0, 1);
            Storage(lift).TryAddItems(typeof(IronIngotItem), 3);

            Tick(6);
            Assert.Equal(3, Count<IronIngotItem>(lift));
            PowerOn(lift);
            // Each tick is one second, so a wait that must pass four seconds ends on the fifth
            // tick, when all three ingots go up and none go forward.
            Tick(4);
            Assert.Equal(3, Count<IronIngotItem>(lift));
            Tick(1);
            Assert.Equal((0, 3, 0), (Count<IronIngotItem>(lift), Count<IronIngotItem>(above), Count<IronIngotItem>(front)));

            // With nothing above, the lift, still powered, sends the bricks forward after five
            // ticks.
            above.Destroy();
            Storage(lift).TryAddItems(typeof(BrickItem), 2);
            Tick(5);
            Assert.Equal((0, 2), (Count<BrickItem>(lift), Count<BrickItem>(front)));
        }

        [Fact]
        public void RightClickHoldingALiftStacksOneOnTheFirstFreeCellAboveAndAnythingElsePlacesNothing()
        {
            var lift = Place<ItemLiftLANNEVANItem>(0, 0, 0);
            Place<ItemLiftLANNEVANItem>(0, 1, 0);

            // Holding a brick or nothing places no object, so only the two lifts remain.
            Assert.Equal(InteractResult.NoOp, lift.OnActRight(new InteractionContext { Player = Player, SelectedItem = Item.Get<BrickItem>() }));
            Assert.Equal(InteractResult.NoOp, lift.OnActRight(new InteractionContext { Player = Player }));
            Assert.Equal(2, WorldObjectManager.All.Count());
            Assert.Equal(InteractResult.Success, lift.OnActRight(new InteractionContext { Player = Player, SelectedItem = Item.Get<ItemLiftLANNEVANItem>() }));
            // (0,1,0) is taken, so the new lift lands on (0,2,0).
            Assert.IsType<ItemLiftLANNEVANObject>(ItemLiftLANNEVANObject.WorldObjectAtPos(new Vector3i(0, 2, 0)));
        }

        [Fact]
        public void ARemovalKeepsTheTrackersWaitAndATrackerThatReachesZeroGoesWithTheRestTakenFromTheNext()
        {
            var lift = (ItemLiftLANNEVANObject)Place<ItemLiftLANNEVANItem>(0, 0, 0);
            // Reports a change of iron ingots to the lift's input handler: a positive count adds,
            // a negative one removes.
            void Change(int count) => lift.HandleInputInventory(null, new[] { new KeyValuePair<System.Type, int>(typeof(IronIngotItem), count) }, null);

            Change(3);
            lift.ItemTraveller.Single().Time = 2;
            Change(2);
            Change(-1);
            // Of a tracker of 3 that has waited 2 and a fresh tracker of 2, removing one yields
            // (2,0) and (2,2), and the wait of 2 is kept.
            Assert.Equal(new[] { (2, 0f), (2, 2f) }, lift.ItemTraveller.Select(t => (t.Qty, t.Time)));
            Change(-2);
            Assert.Equal(new[] { (2, 2f) }, lift.ItemTraveller.Select(t => (t.Qty, t.Time)));
            Change(3);
            // Trackers (2,2) and (3,0) lose four: the first drops to zero and goes, and the other
            // two come from the next, leaving (1,0).
            Change(-4);
            Assert.Equal(new[] { (1, 0f) }, lift.ItemTraveller.Select(t => (t.Qty, t.Time)));
        }

        [Fact]
        public void TheForwardLookUpWrapsAtTheWorldsEdge()
        {
            // A 100 by 100 world, so x and z run from 0 to 99 and a step past either end wraps.
            WorldArea.WholeWorld.Size = new Vector2i(100, 100);
            var ends = new[] { (new Vector3i(99, 0, 5), East, new Vector3i(0, 0, 5)), (new Vector3i(0, 0, 10), West, new Vector3i(99, 0, 10)),
                (new Vector3i(5, 0, 99), North, new Vector3i(5, 0, 0)), (new Vector3i(10, 0, 0), South, new Vector3i(10, 0, 99)) };
            foreach (var (from, facing, to) in ends)
            {
                var lift = (ItemLiftLANNEVANObject)Place<ItemLiftLANNEVANItem>(from.X, from.Y, from.Z, facing);
                // The forward inventory must be the very storage of the lift on the wrapped cell;
                // one step East of x 99 is x 0.
                Assert.Same(Storage(Place<ItemLiftLANNEVANItem>(to.X, to.Y, to.Z)), lift.GetForwardInventory());
            }
        }
    }

    public class ConveyorBeltTests : WorldTest
    {
        [Fact]
        public void ABeltPushesItemsForwardAfterTheWaitAndNeverUp()
        {
            var belt = Place<ConveyorBeltLANNEVANItem>(0, 0, 0);
            var next = Place<ConveyorBeltLANNEVANItem>(0, 0, 1);
            var above = Place<ItemLiftLANNEVANItem>(0, 1, 0);
            PowerOn(belt);
            Storage(belt).TryAddItems(typeof(BrickItem), 2);

            // As with the lift, the fifth tick moves both bricks to the next belt, and the lift
            // above gets none.
            Tick(4);
            Assert.Equal(2, Count<BrickItem>(belt));
            Tick(1);
            Assert.Equal((0, 2, 0), (Count<BrickItem>(belt), Count<BrickItem>(next), Count<BrickItem>(above)));
        }
    }

    public class InventoryInserterTests : WorldTest
    {
        [Fact]
        public void WithAnIngotFilterItMovesIngotsFromTheStorageInFrontToTheOneBehindAndWithoutOneNothing()
        {
            var front = Place<ConveyorBeltLANNEVANItem>(0, 0, 1);
            var inserter = Place<InventoryInserterLANNEVANItem>(0, 0, 0);
            var behind = Place<ConveyorBeltLANNEVANItem>(0, 0, -1);
            Storage(front).TryAddItems(typeof(IronIngotItem), 3);
            Storage(front).TryAddItems(typeof(BrickItem), 2);

            // Without a filter in its storage, the inserter moves nothing.
            Tick(1);
            Assert.Equal((3, 0), (Count<IronIngotItem>(front), Count<IronIngotItem>(behind)));

            // TryAddItems gives the count it added: the inserter's storage takes one filter out of
            // two offered, then no more.
            Assert.Equal(1, Storage(inserter).TryAddItems(typeof(IngotFilterLANNEVANItem), 2));
            Assert.Equal(0, Storage(inserter).TryAddItems(typeof(IngotFilterLANNEVANItem), 1));
            Tick(1);
            // One tick moves all three ingots behind, while the bricks, which are not in the ingot
            // filter's list, stay in front.
            Assert.Equal((0, 3), (Count<IronIngotItem>(front), Count<IronIngotItem>(behind)));
            Assert.Equal((2, 0), (Count<BrickItem>(front), Count<BrickItem>(behind)));
        }
    }

    public class StorageComponentTests
    {
        [Fact]
        public void ASecondInitializeKeepsTheInventory()
        {
            var conveyor = new ConveyorStorageLANNEVANComponent(4);
            var filter = new FilterLANNEVANComponent(1);
            var (conveyorInventory, filterInventory) = (conveyor.Inventory, filter.Inventory);

            // A later Initialize with another size keeps the first inventory and its four stacks.
            conveyor.Initialize(8);
            filter.Initialize(8);
            Assert.Same(conveyorInventory, conveyor.Inventory);
            Assert.Same(filterInventory, filter.Inventory);
            Assert.Equal(4, conveyor.Inventory.Stacks.Count);
        }
    }
}
