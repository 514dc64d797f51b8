// Namespaces the files import without using anything from them.

namespace IronSoftware.Logging
{
}
