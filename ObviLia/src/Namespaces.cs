// Namespaces the handler files import without using anything from them.

namespace ObviLia.Converters
{
}

namespace ObviLia.Handlers
{
}

namespace ObviLia.Helpers
{
}

namespace ObviLia.Utilities
{
}
