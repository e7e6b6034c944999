/*
 * Checks placed building objects in the shared test world. A stone door toggles only when a right
 * click carries an OpenKey parameter, and a gate toggles on every right click. Gate and ramp
 * footprints turn with the placement rotation and refuse taken cells, and a placed hare trap
 * carries the expected components. Each test places items through WorldTest.Place, which gives
 * null when a footprint cell is taken, then reads the result from the object, its components or
 * WorldObjectManager.All.
 */
using System.Collections.Generic;
using System.Linq;
using Eco.Gameplay.Blocks;
using Eco.Gameplay.Components;
using Eco.Gameplay.Components.Auth;
using Eco.Gameplay.Interactions;
using Eco.Gameplay.Objects;
using Eco.Shared.Math;
using LANNEVAN.Objects;
using LANNEVAN.ToolsAndTraps;
using Xunit;

namespace LANNEVAN.Tests
{
    public class BuildingTests : WorldTest
    {
        /// <summary>
        /// Sorts cells by X, then Y, then Z, so a footprint compares against a fixed array whatever
        /// order it was registered or rotated in.
        /// </summary>
        private static Vector3i[] Cells(WorldObject worldObject) => worldObject.WorldOccupancy.OrderBy(c => (c.X, c.Y, c.Z)).ToArray();

        [Fact]
        public void TheRollingStoneDoorTogglesOnlyWithTheOpenKey()
        {
            var door = (RollingStoneDoorLANNEVANObject)Place<RollingStoneDoorLANNEVANItem>(0, 0, 0);

            // A click whose Parameters hold OpenKey succeeds; the test reads Open and the OpenKey
            // animated state only after a tick.
            Assert.Equal(InteractResult.Success, door.OnActRight(new InteractionContext { Player = Player, Parameters = new() { ["OpenKey"] = true } }));
            Tick(1);
            Assert.True(door.Open);
            Assert.True(door.AnimatedStates["OpenKey"]);

            // A click without Parameters, or with another key, is a NoOp and leaves the door open.
            Assert.Equal(InteractResult.NoOp, door.OnActRight(new InteractionContext { Player = Player }));
            Assert.Equal(InteractResult.NoOp, door.OnActRight(new InteractionContext { Player = Player, Parameters = new() { ["Other"] = true } }));
            Tick(1);
            Assert.True(door.Open);
            door.OnActRight(new InteractionContext { Player = Player, Parameters = new() { ["OpenKey"] = true } });
            Tick(1);
            Assert.False(door.AnimatedStates["OpenKey"]);
        }

        [Fact]
        public void GatesAndRampsTakeTheirFootprintTurnedWithTheRotationAndNoTakenCell()
        {
            Assert.Equal(new Vector3i[] { new(0, 0, -1), new(0, 0, 0), new(0, 0, 1) }, Cells(Place<SmallWoodGateLANNEVANItem>(0, 0, 0)));
            // Facing East turns the z offsets -1 to 1 into x offsets, so a gate at x 10 covers x 9
            // to 11.
            Assert.Equal(new Vector3i[] { new(9, 0, 0), new(10, 0, 0), new(11, 0, 0) }, Cells(Place<SmallWoodGateLANNEVANItem>(10, 0, 0, East)));
            // Facing North, this gate would take z 1 to 3, and (0,0,1) already belongs to the
            // first gate, so nothing is placed.
            Assert.Null(Place<SmallWoodGateLANNEVANItem>(0, 0, 2));
            Assert.Equal(20, Place<LargeWoodGateLANNEVANItem>(20, 0, 0).WorldOccupancy.Distinct().Count());

            Assert.All(Place<SmallStoneRampLANNEVANItem>(30, 0, 0).Occupancy, cell => Assert.Equal(typeof(StoneRoadWorldObjectBlock), cell.BlockType));
            Assert.All(Place<SmallAsphaltRampLANNEVANItem>(30, 0, 5, East).Occupancy, cell => Assert.Equal(typeof(SmallAsphaltRampBlock), cell.BlockType));
            // The stone ramp placed facing North lies along x 28 to 30, while the asphalt ramp
            // facing East lies along z 5 to 7, so the two never share a cell.
            Assert.Equal(new Vector3i[] { new(28, 0, 0), new(29, 0, 0), new(30, 0, 0) }, Cells(WorldObjectManager.All.OfType<SmallStoneRampLANNEVANObject>().Single()));
            Assert.Equal(new Vector3i[] { new(30, 0, 5), new(30, 0, 6), new(30, 0, 7) }, Cells(WorldObjectManager.All.OfType<SmallAsphaltRampLANNEVANObject>().Single()));
        }

        [Fact]
        public void AGateOpensAndClosesOnARightClick()
        {
            var gate = (DoorObject)Place<LargeWoodGateLANNEVANItem>(0, 0, 0);

            Assert.Equal(InteractResult.Success, gate.OnActRight(new InteractionContext { Player = Player }));
            Assert.True(gate.Open);
            gate.OnActRight(new InteractionContext { Player = Player });
            Assert.False(gate.Open);
        }

        [Fact]
        public void APlacedHareTrapTrapsHaresOnTheEconomyMapForAll()
        {
            var trap = Place<HareTrapLANNEVANItem>(0, 0, 0);

            Assert.Equal(new List<string> { "Hare" }, trap.GetComponent<AnimalTrapComponent>().Species);
            Assert.Equal("Economy", trap.GetComponent<MinimapComponent>().Category);
            Assert.Equal(AuthModeType.All, trap.GetComponent<PropertyAuthComponent>().AuthMode);
        }
    }
}
