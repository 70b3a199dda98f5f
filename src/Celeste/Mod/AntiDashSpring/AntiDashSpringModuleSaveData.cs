/*
 * Empty save-data container Everest requires for this module's SaveDataType.
 */
namespace Celeste.Mod.AntiDashSpring;

public class AntiDashSpringModuleSaveData : EverestModuleSaveData
{

}
