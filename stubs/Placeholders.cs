/*
 * Stands in for the game server's API (see README.md): the namespaces that the mod's files name
 * but take no type from, each holding one internal placeholder.
 */
namespace Eco.Core.Controller { internal class Placeholder { } }
namespace Eco.Core.Items { internal class Placeholder { } }
namespace Eco.Core.Utils.Logging { internal class Placeholder { } }
namespace Eco.Gameplay.Civics.Objects { internal class Placeholder { } }
namespace Eco.Gameplay.Economy { internal class Placeholder { } }
namespace Eco.Gameplay.Housing { internal class Placeholder { } }
namespace Eco.Gameplay.Housing.PropertyValues { internal class Placeholder { } }
namespace Eco.Gameplay.Minimap { internal class Placeholder { } }
namespace Eco.Gameplay.Modules { internal class Placeholder { } }
namespace Eco.Gameplay.Pipes { internal class Placeholder { } }
namespace Eco.Gameplay.Pipes.Filters { internal class Placeholder { } }
namespace Eco.Gameplay.Pipes.Gases { internal class Placeholder { } }
namespace Eco.Gameplay.Pipes.LiquidComponents { internal class Placeholder { } }
namespace Eco.Gameplay.Property { internal class Placeholder { } }
namespace Eco.Gameplay.PropertyHandling { internal class Placeholder { } }
namespace Eco.Gameplay.Rendering { internal class Placeholder { } }
namespace Eco.Gameplay.Systems { internal class Placeholder { } }
namespace Eco.Gameplay.Systems.GUI { internal class Placeholder { } }
namespace Eco.Gameplay.Systems.Messaging.Chat.Channels { internal class Placeholder { } }
namespace Eco.Gameplay.Systems.NewTooltip { internal class Placeholder { } }
namespace Eco.Gameplay.Systems.Tooltip { internal class Placeholder { } }
namespace Eco.Gameplay.Utils { internal class Placeholder { } }
namespace Eco.Shared.Items { internal class Placeholder { } }
namespace Eco.Shared.Services { internal class Placeholder { } }
namespace Eco.Shared.View { internal class Placeholder { } }
