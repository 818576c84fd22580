// A plain stand-in for the game server's API. The mod imports these namespaces without using a
// type of theirs; a namespace exists outside its assembly only if it holds a type, so each holds
// one internal placeholder.
namespace Eco.Shared
{
    internal static class Placeholder
    {
    }
}

namespace Eco.Shared.Utils
{
    internal static class Placeholder
    {
    }
}

namespace Eco.Gameplay.Housing
{
    internal static class Placeholder
    {
    }
}

namespace Eco.Gameplay.Modules
{
    internal static class Placeholder
    {
    }
}

namespace Eco.Gameplay.Players
{
    internal static class Placeholder
    {
    }
}

namespace Eco.Gameplay.Property
{
    internal static class Placeholder
    {
    }
}

namespace Eco.Gameplay.Systems.Chat
{
    internal static class Placeholder
    {
    }
}
