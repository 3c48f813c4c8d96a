// Stand-in for ConfigBase of Rapid SCADA's common library, which no package registry serves:
// only the members that src/Common calls.
namespace Scada.Config;

/// <summary>
/// The base class of a configuration that is saved to a file.
/// </summary>
public abstract class ConfigBase
{
    /// <summary>
    /// Initializes a new instance of the class with the default values.
    /// </summary>
    public ConfigBase()
    {
        SetToDefault();
    }

    /// <summary>
    /// Sets the default values.
    /// </summary>
    protected abstract void SetToDefault();

    /// <summary>
    /// Loads the configuration from the reader.
    /// </summary>
    protected abstract void Load(TextReader reader);

    /// <summary>
    /// Saves the configuration to the writer.
    /// </summary>
    protected abstract void Save(TextWriter writer);

    /// <summary>
    /// Sets the default values, then loads the configuration from the file.
    /// </summary>
    public bool Load(string fileName, out string errMsg)
    {
        SetToDefault();

        try
        {
            using (StreamReader reader = new StreamReader(fileName))
                Load(reader);

            errMsg = "";
            return true;
        }
        catch (Exception ex)
        {
            errMsg = $"Error loading configuration from file {fileName}: {ex.Message}";
            return false;
        }
    }

    /// <summary>
    /// Saves the configuration to the file.
    /// </summary>
    public bool Save(string fileName, out string errMsg)
    {
        try
        {
            using (StreamWriter writer = new StreamWriter(fileName))
                Save(writer);

            errMsg = "";
            return true;
        }
        catch (Exception ex)
        {
            errMsg = $"Error saving configuration to file {fileName}: {ex.Message}";
            return false;
        }
    }
}
