// Stand-in for SeriousBit.Licensing's MachineInfo: the hardware items a machine ID is built from.
namespace SeriousBit.Licensing
{
    /// <summary>
    /// Hardware items that MachineInfoReader.ReadMachineID can combine.
    /// </summary>
    public enum MachineInfo
    {
        MotherboardSerialNumber,
        HDDSerialNubmer,
        PhysicalAdapterMacAddress
    }
}
