namespace VistaPlan
{
    /// <summary>
    /// A type of day activity (presence or absence). Presence is true only for a presence.
    /// </summary>
    public class TypePPLActivity
    {
        internal string ID;
        internal string Name;
        internal string ShortName;
        internal bool Presence;

        public TypePPLActivity(string ID, string Name, string ShortName, bool Presence)
        {
            this.ID = ID;
            this.Name = Name;
            this.ShortName = ShortName;
            this.Presence = Presence;
        }
    }
}
