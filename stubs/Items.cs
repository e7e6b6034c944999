/*
 * Stands in for the game server's API (see README.md): items, inventories, recipes, the values
 * that recipes scale with skills, and the crafting tables' recipe lists.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Eco.Gameplay.DynamicValues;
using Eco.Gameplay.Players;
using Eco.Gameplay.Skills;
using Eco.Shared.Localization;

namespace Eco.Gameplay.Items
{
    public class ItemAttribute : Attribute { }
    public class WeightAttribute : ItemAttribute { public WeightAttribute(int weight) => Weight = weight; public int Weight { get; } }
    public class MaxStackSizeAttribute : ItemAttribute { public MaxStackSizeAttribute(int size) => Size = size; public int Size { get; } }
    public class ItemGroupAttribute : ItemAttribute { public ItemGroupAttribute(string group) => Group = group; public string Group { get; } }
    /// <summary>Marks an item that burns as fuel.</summary>
    public class FuelAttribute : ItemAttribute { }
    /// <summary>Marks an item that is carried in the hands rather than kept on the toolbar.</summary>
    public class CarriedAttribute : ItemAttribute { }

    public abstract class Item
    {
        private static readonly ConcurrentDictionary<Type, Item> instances = new ConcurrentDictionary<Type, Item>();

        public virtual string FriendlyName => Type.Name;
        public virtual string Description => "";
        public Type Type => GetType();
        public int MaxStackSize => Type.GetCustomAttribute<MaxStackSizeAttribute>()?.Size ?? 100;

        /// <summary>The one shared instance of an item type.</summary>
        public static Item Get(Type type) => instances.GetOrAdd(type, t => (Item)Activator.CreateInstance(t));
        public static T Get<T>() where T : Item => (T)Get(typeof(T));
        /// <summary>The item whose type has this name, in any loaded assembly; null when there is none.</summary>
        public static Item Get(string typeName) => ItemTypes.Where(t => t.Name == typeName).Select(Get).FirstOrDefault();
        /// <summary>Every item the server knows: the item types of this API and of the assemblies built on it.</summary>
        public static IEnumerable<Item> AllItems => ItemTypes.Select(Get);

        private static IEnumerable<Type> ItemTypes => AppDomain.CurrentDomain.GetAssemblies()
            .Where(a => a == typeof(Item).Assembly || a.GetReferencedAssemblies().Any(n => n.Name == typeof(Item).Assembly.GetName().Name))
            .SelectMany(a => a.GetTypes()).Where(t => t.IsSubclassOf(typeof(Item)) && !t.IsAbstract);
    }

    public abstract class FoodItem : Item { }
    public abstract class ToolItem : Item { }

    public class ItemStack
    {
        public Item Item { get; set; }
        public int Quantity { get; set; }
    }

    public class ChangedStack { }

    public abstract class InventoryRestriction
    {
        public abstract string Message { get; }
        /// <summary>The most of the item that the inventory may hold, given what it holds now.</summary>
        public abstract int MaxAccepted(Item item, int currentQuantity);
    }

    public abstract class Inventory
    {
        private readonly List<InventoryRestriction> restrictions = new List<InventoryRestriction>();

        protected Inventory(int numSlots) => Stacks = Enumerable.Range(0, numSlots).Select(_ => new ItemStack()).ToList();

        /// <summary>One stack a slot; an empty slot has no item.</summary>
        public List<ItemStack> Stacks { get; }
        public List<Action<User, IEnumerable<KeyValuePair<Type, int>>, Dictionary<ItemStack, ChangedStack>>> OnChangedDetailed { get; } = new();
        public bool IsEmpty => Stacks.All(s => s.Quantity == 0);

        public void AddInvRestriction(InventoryRestriction restriction) => restrictions.Add(restriction);
        public int TotalNumberOfItems(Type itemType) => Stacks.Where(s => s.Item?.Type == itemType).Sum(s => s.Quantity);

        /// <summary>How many of the item one add takes now: the room in its stacks and free slots, capped by every restriction.</summary>
        public int Accepts(Item item)
        {
            int held = TotalNumberOfItems(item.Type);
            int room = Stacks.Where(s => s.Item == null || s.Item == item).Sum(s => item.MaxStackSize - s.Quantity);
            return Math.Max(0, restrictions.Aggregate(room, (n, r) => Math.Min(n, r.MaxAccepted(item, held) - held)));
        }

        /// <summary>Adds up to count items of the type and returns how many went in.</summary>
        public int TryAddItems(Type itemType, int count)
        {
            var item = Item.Get(itemType);
            int moved = Math.Min(count, Accepts(item));
            if (moved > 0) Change(item, moved);
            return Math.Max(0, moved);
        }

        /// <summary>Moves at most count items of the type, and no more than the target accepts.</summary>
        public void MoveAsManyItemsAsPossible(Type itemType, int count, Inventory target)
        {
            var item = Item.Get(itemType);
            int moved = Math.Min(Math.Min(count, TotalNumberOfItems(itemType)), target.Accepts(item));
            if (moved <= 0) return;
            Change(item, -moved);
            target.Change(item, moved);
        }

        /// <summary>Adds (a negative count removes) items across the stacks, then tells every listener the net change.</summary>
        private void Change(Item item, int count)
        {
            int left = count;
            foreach (var stack in Stacks.OrderBy(s => s.Item != item))
            {
                if (stack.Item != item && (stack.Item != null || left < 0)) continue;
                int n = left > 0 ? Math.Min(left, item.MaxStackSize - stack.Quantity) : Math.Max(left, -stack.Quantity);
                stack.Quantity += n;
                stack.Item = stack.Quantity == 0 ? null : item;
                left -= n;
            }
            var changes = new[] { new KeyValuePair<Type, int>(item.Type, count) };
            OnChangedDetailed.ToList().ForEach(handler => handler(null, changes, new Dictionary<ItemStack, ChangedStack>()));
        }
    }

    public class LimitedInventory : Inventory
    {
        public LimitedInventory(int numSlots) : base(numSlots) { }
    }

    public abstract class CraftingElement
    {
        public Item Item { get; protected set; }
        public IDynamicValue Quantity { get; protected set; }
    }

    public class CraftingElement<T> : CraftingElement where T : Item
    {
        public CraftingElement(float quantity = 1)
        {
            Item = Item.Get<T>();
            Quantity = new ConstantValue(quantity);
        }

        public CraftingElement(Type skillType, float quantity, ModificationStrategy strategy)
        {
            Item = Item.Get<T>();
            Quantity = new SkillModifiedValue(quantity, strategy, skillType, Localizer.DoStr("quantity"));
        }
    }

    public abstract class Recipe
    {
        public string Name { get; private set; }
        public Type RecipeType { get; private set; }
        public CraftingElement[] Products { get; set; }
        public CraftingElement[] Ingredients { get; set; }
        public IDynamicValue CraftMinutes { get; set; }

        public void Initialize(string name, Type recipeType)
        {
            Name = name;
            RecipeType = recipeType;
        }

        /// <summary>A craft time that the skill scales, listed as a benefit of the recipe and of the skill.</summary>
        public static IDynamicValue CreateCraftTimeValue(Type beneficiary, LocString link, float start, Type skillType)
        {
            var value = new SkillModifiedValue(start, Skill.MultiplicativeStrategy, skillType, Localizer.DoStr("craft time"));
            SkillModifiedValueManager.AddBenefitForObject(beneficiary, link, value);
            SkillModifiedValueManager.AddSkillBenefit(link, value);
            return value;
        }
    }

    public static class CraftingComponent
    {
        /// <summary>The recipes of each crafting table type, as they were added.</summary>
        public static ConcurrentDictionary<Type, List<Recipe>> RecipesByTable { get; } = new();

        public static void AddRecipe(Type tableType, Recipe recipe)
        {
            var recipes = RecipesByTable.GetOrAdd(tableType, _ => new List<Recipe>());
            lock (recipes) recipes.Add(recipe);
        }
    }
}

namespace Eco.Gameplay.DynamicValues
{
    public interface IDynamicValue
    {
        float BaseValue { get; }
        /// <summary>The skill that scales the value; null where none does.</summary>
        Type SkillType { get; }
    }

    public class ConstantValue : IDynamicValue
    {
        public ConstantValue(float value) => BaseValue = value;
        public float BaseValue { get; }
        public Type SkillType => null;
    }

    public class ModificationStrategy { }

    public class SkillModifiedValue : IDynamicValue
    {
        public SkillModifiedValue(float baseValue, ModificationStrategy strategy, Type skillType, LocString name)
        {
            (BaseValue, Strategy, SkillType, Name) = (baseValue, strategy, skillType, name);
        }

        public float BaseValue { get; }
        public ModificationStrategy Strategy { get; }
        public Type SkillType { get; }
        public LocString Name { get; }
    }

    public static class SkillModifiedValueManager
    {
        public static List<(Type Beneficiary, LocString Link, SkillModifiedValue Value)> ObjectBenefits { get; } = new();
        public static List<(LocString Link, SkillModifiedValue Value)> SkillBenefits { get; } = new();

        public static void AddBenefitForObject(Type beneficiary, LocString link, SkillModifiedValue value) { lock (ObjectBenefits) ObjectBenefits.Add((beneficiary, link, value)); }
        public static void AddSkillBenefit(LocString link, SkillModifiedValue value) { lock (SkillBenefits) SkillBenefits.Add((link, value)); }
    }
}

namespace Eco.Gameplay.Skills
{
    public abstract class Skill
    {
        public static ModificationStrategy MultiplicativeStrategy { get; } = new ModificationStrategy();
    }

    public class RequiresSkillAttribute : Attribute
    {
        public RequiresSkillAttribute(Type skillType, int level) => (SkillType, Level) = (skillType, level);
        public Type SkillType { get; }
        public int Level { get; }
    }
}

namespace Eco.Gameplay.Systems.TextLinks
{
    using Eco.Gameplay.Items;

    public static class TextLinkExtensions
    {
        public static LocString UILink(this Item item) => Localizer.DoStr(item.FriendlyName);
    }
}
