/// <summary>
/// Career numbers by their short names: ZS warrior 1, FS mage 2, DS taoist 3.
/// </summary>
public enum RoleProfessional
{
    ZS = 1,
    FS = 2,
    DS = 3,
}
