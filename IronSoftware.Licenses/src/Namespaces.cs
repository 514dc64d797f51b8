// Namespaces that files of this part name in a using, with nothing in them used.
namespace Babel.Licensing { }
namespace IronSoftware.Internal { }
namespace IronSoftware.Licenses.Configuration.Logging { }
