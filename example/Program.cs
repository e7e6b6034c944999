/*
 * The example host: one short console program that does the game server's part for the mod, and
 * no more. It constructs every Recipe class of the mod, as the server does at start, then reads one
 * command a line from standard input (see README.md) and prints what each gives.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Eco.Gameplay.Components;
using Eco.Gameplay.Components.Auth;
using Eco.Gameplay.Components.Storage;
using Eco.Gameplay.DynamicValues;
using Eco.Gameplay.Interactions;
using Eco.Gameplay.Items;
using Eco.Gameplay.Objects;
using Eco.Gameplay.Players;
using Eco.Gameplay.Skills;
using Eco.Shared.Math;
using LANNEVAN;
using LANNEVAN.Objects;

// Every type of the mod is looked up in this assembly, the one that holds the filter module base
// class.
var mod = typeof(FilterModuleLANNEVANItem).Assembly;
// Each non-abstract Recipe subclass is constructed once and the instance is dropped; only what its
// constructor records elsewhere, such as CraftingComponent.RecipesByTable read by the recipes
// command, outlasts this line.
mod.GetTypes().Where(t => t.IsSubclassOf(typeof(Recipe)) && !t.IsAbstract).ToList().ForEach(t => Activator.CreateInstance(t));
// One player acts for every command, so a facing set by place stays on it until the next place.
var player = new Player();
// +Z is north and +X east, the same convention Vector3.ToQuat uses to turn a direction into a
// rotation.
var facings = new Dictionary<string, Vector3> { ["north"] = new(0, 0, 1), ["east"] = new(1, 0, 0), ["south"] = new(0, 0, -1), ["west"] = new(-1, 0, 0) };

// The loop ends only when standard input is exhausted and ReadLine gives null.
for (string line; (line = Console.ReadLine()) != null;)
{
    // Runs of spaces split as one, because empty entries are dropped.
    var a = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    // Blank lines and lines whose first word starts with # are skipped as comments.
    if (a.Length == 0 || a[0].StartsWith('#')) continue;
    // An ArgumentException prints its message, and indexing past the last word prints too few
    // arguments. Any other exception leaves the loop and ends the program.
    try { Console.WriteLine(Run(a)); }
    catch (ArgumentException e) { Console.WriteLine(e.Message); }
    catch (IndexOutOfRangeException) { Console.WriteLine($"too few arguments for '{a[0]}'"); }
}

// After the command word, a cell takes three words, x y z. Commands that act on an object read its
// cell from a[1..3] and their own arguments from a[4] on.
string Run(string[] a)
{
    switch (a[0])
    {
        case "recipes":
            // Table and recipe pairs are grouped by recipe, so a recipe added to two tables prints
            // once as "name at TableA, TableB".
            return string.Join("\n", CraftingComponent.RecipesByTable.SelectMany(t => t.Value.Select(r => (Table: t.Key, Recipe: r)))
                .GroupBy(t => t.Recipe, t => t.Table.Name).Select(g => Describe(g.Key, g)));
        case "filter":
            var filter = ItemNamed(a[1]) as FilterModuleLANNEVANItem ?? throw new ArgumentException($"{a[1]} is not a filter module");
            return string.Join(", ", filter.FilterList.Select(i => i.FriendlyName));
        case "place":
            var item = ItemNamed(a[1]) as WorldObjectItem ?? throw new ArgumentException($"{a[1]} places no object");
            // The sixth word is optional and defaults to north; an unknown direction throws before
            // anything is placed.
            player.User.FacingDir = a.Length > 5 ? (facings.TryGetValue(a[5], out var f) ? f : throw new ArgumentException($"unknown direction: {a[5]}")) : facings["north"];
            var placed = WorldObjectManager.TryPlaceWorldObject(player, item, Cell(a, 2), player.User.FacingDir.ToQuat());
            return placed == null ? $"cannot place {item.FriendlyName}: a cell of its footprint is taken" : $"placed {placed.FriendlyName} at {Cells(placed)}";
        case "power":
            var grid = At(a, 1).GetComponent<PowerGridComponent>() ?? throw new ArgumentException("it has no power grid");
            // Only on and off are accepted: "power 1 2 3 on" turns the supply on, and any other
            // word throws.
            grid.PowerGrid.HasSupply = a[4] == "on" || (a[4] == "off" ? false : throw new ArgumentException($"on or off, not {a[4]}"));
            return $"supply {a[4]}";
        case "put":
            var storage = At(a, 1).GetComponent<StorageComponent>() ?? throw new ArgumentException("it has no storage");
            // Prints the count actually added, which can be below the count asked for, down to 0
            // when nothing fits.
            return $"{storage.Inventory.TryAddItems(ItemNamed(a[4]).Type, Number(a[5]))} went in";
        case "tick":
            // Each tick stands for one second. A count of zero or less runs no ticks but still
            // reports.
            WorldObjectManager.TickDeltaTime = 1;
            for (int n = Number(a[1]); n > 0; n--) WorldObjectManager.Tick();
            return $"ticked {a[1]} s";
        case "show":
            var shown = At(a, 1);
            return string.Join("\n", new[] { $"{shown.FriendlyName} at {Cells(shown)}" }
                .Concat(shown.Components.Select(c => "  " + Setting(c)))
                .Append("  states: " + string.Join(", ", shown.AnimatedStates.Select(s => $"{s.Key}={s.Value}")))
                .Concat(shown is DoorObject door ? new[] { $"  Open={door.Open}" } : shown is RollingStoneDoorLANNEVANObject rolling ? new[] { $"  Open={rolling.Open}" } : new string[0]));
        case "act":
            // A held item of "-" means empty hands. An optional sixth word becomes a parameter key
            // set to true.
            var held = a[4] == "-" ? null : ItemNamed(a[4]);
            var parameters = a.Length > 5 ? new Dictionary<string, object> { [a[5]] = true } : null;
            return At(a, 1).OnActRight(new InteractionContext { Player = player, SelectedItem = held, Parameters = parameters }).ToString();
        default:
            throw new ArgumentException($"unknown command: {a[0]}");
    }
}

string Describe(Recipe r, IEnumerable<string> tables)
{
    // A recipe type without RequiresSkill prints an empty skill name and level.
    var skill = r.RecipeType.GetCustomAttribute<RequiresSkillAttribute>();
    return $"{r.Name} at {string.Join(", ", tables)}, needs {skill?.SkillType.Name} {skill?.Level}\n" +
        $"  ingredients: {string.Join(", ", r.Ingredients.Select(Element))}\n  products: {string.Join(", ", r.Products.Select(Element))}\n  time: {Value(r.CraftMinutes)} min";
}

string Element(CraftingElement e) => $"{Value(e.Quantity)} {e.Item.FriendlyName}";
// Only the base value is shown; a skill-scaled value names its skill without applying any level.
string Value(IDynamicValue v) => v.SkillType == null ? $"{v.BaseValue}" : $"{v.BaseValue} (scaled by {v.SkillType.Name})";
string Cells(WorldObject o) => string.Join(" ", o.Occupancy.Select(c => c.BlockType == null ? $"{c.Offset}" : $"{c.Offset}:{c.BlockType.Name}"));
// Slots with no item are skipped.
string Contents(Inventory inv) => inv.IsEmpty ? "empty" : string.Join(", ", inv.Stacks.Where(s => s.Item != null).Select(s => $"{s.Quantity} {s.Item.FriendlyName}"));

// The first matching case wins, so a component that is of two listed types prints as the earlier
// one.
string Setting(WorldObjectComponent c) => c switch
{
    StorageComponent s => $"{c.GetType().Name}: {Contents(s.Inventory)}",
    PropertyAuthComponent p => $"auth mode {p.AuthMode?.ToString() ?? "not set"}",
    MinimapComponent m => $"minimap category {m.Category}",
    AnimalTrapComponent t => $"trap species {string.Join(", ", t.Species)}",
    PowerGridComponent g => $"power grid {g.Voltage} {g.PowerType?.GetType().Name}, supply {(g.PowerGrid.HasSupply ? "on" : "off")}",
    PowerConsumptionComponent p => $"power draw {p.Watts} W",
    _ => c.GetType().Name,
};

// A parse failure becomes an ArgumentException, so the loop prints it instead of stopping.
int Number(string s) => int.TryParse(s, out var n) ? n : throw new ArgumentException($"not a number: {s}");
Item ItemNamed(string name) => Item.Get(name) ?? throw new ArgumentException($"unknown item: {name}");
// Reads three words starting at i; a missing word raises IndexOutOfRangeException, which is
// reported as too few arguments.
Vector3i Cell(string[] a, int i) => new(Number(a[i]), Number(a[i + 1]), Number(a[i + 2]));
WorldObject At(string[] a, int i) => ItemLiftLANNEVANObject.WorldObjectAtPos(Cell(a, i)) ?? throw new ArgumentException($"nothing at {Cell(a, i)}");
