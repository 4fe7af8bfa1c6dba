namespace AlarmConfiguration.Update
{
    /// <summary>
    /// Types start at one, so default(UpdateType), zero, has no named member.
    /// </summary>
    public enum UpdateType
    {
        TypeMaster = 1,    // PANEL MASTER
        TypeExpander = 2,    // PANEL EXPANDER
        TypeManipulator = 3,    // PANEL MANIPULATOR
        TypeModuleRF = 4     // PANEL MODULE RF
    }
}
