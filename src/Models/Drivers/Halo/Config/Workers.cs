namespace ManagementToolbox.Models.Drivers.Halo.Config
{
    /// <summary>
    /// The device's "workers" section. Nothing in it is read, so only whether the key was present
    /// survives (see SelfTest).
    /// </summary>
    public class Workers
    {
    }
}
