namespace Seldalio.Campus.Protocol.UDP.Dalmezo.Body
{
    /// <summary>
    /// Marker of a packet body; Package.ConBody creates one by reflection.
    /// </summary>
    public interface IBase
    {
    }
}
