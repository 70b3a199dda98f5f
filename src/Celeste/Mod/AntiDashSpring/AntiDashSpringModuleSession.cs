/*
 * Empty per-session container, registered as this module's SessionType.
 */
namespace Celeste.Mod.AntiDashSpring;

public class AntiDashSpringModuleSession : EverestModuleSession
{

}
