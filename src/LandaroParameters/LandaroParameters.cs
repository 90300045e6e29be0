// Classes that the work-order pieces' using static directives name and no file held.
// The pieces use no member of them.
namespace LandaroParameters
{
    public static class LandaroProgramParams { }
    public static class LandaroSystemParams { }
    public static class syssettings { }
    public static class ProjectSettings { }
}
