/*
 * Empty settings class backing this module's SettingsType; defines no options.
 */
namespace Celeste.Mod.AntiDashSpring;

public class AntiDashSpringModuleSettings : EverestModuleSettings
{
    
}
