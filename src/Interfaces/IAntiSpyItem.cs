namespace AntiSpy.Interfaces
{
    /// <summary>
    /// One row of the settings list. Value true means the Windows feature is on.
    /// </summary>
    public interface IAntiSpyItem
    {
        string Label { get; }

        string Header { get; }

        bool Value { get; set; }

        bool OptimalValue { get; }

        /// <summary>
        /// True when the setting's registry key exists on this machine.
        /// </summary>
        bool IsOK { get; }
    }
}
