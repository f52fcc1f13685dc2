// Stand-in for the script language's runtime, which two files import and do not use.
namespace Boo.Lang.Runtime { }
