namespace IFS2008_Controls.Interfaces
{
    /// <summary>A catalogue box: the catalogue form it opens and its keys.</summary>
    public interface ICbblv
    {
        string FormName { get; set; }
        string keyName { get; set; }
        string keyHotLsv { get; set; }
    }
}
