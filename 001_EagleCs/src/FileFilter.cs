using System.Collections.Generic;
using System.Linq;

namespace EagleCs
{
  /// <summary>
  /// One entry of a file dialog's filter: a description and its file patterns.
  /// </summary>
  public class FileFilter
  {
    public FileFilter(string description, IEnumerable<string> patterns)
    {
      Description = description;
      Patterns = patterns.ToArray();
    }

    public string Description { get; }
    public string[] Patterns { get; }

    public static readonly FileFilter All = new FileFilter("All files (*.*)", new[] { "*.*" });
    public static readonly FileFilter Text = new FileFilter("Text files (*.txt)", new[] { "*.txt" });
    public static readonly FileFilter Csv = new FileFilter("CSV files (*.csv)", new[] { "*.csv" });
    public static readonly FileFilter Pdf = new FileFilter("PDF files (*.pdf)", new[] { "*.pdf" });
    public static readonly FileFilter Jpeg = new FileFilter("JPEG images (*.jpg, *.jpeg)", new[] { "*.jpg", "*.jpeg" });
    public static readonly FileFilter Png = new FileFilter("PNG images (*.png)", new[] { "*.png" });
    public static readonly FileFilter Gif = new FileFilter("GIF images (*.gif)", new[] { "*.gif" });
    public static readonly FileFilter Tiff = new FileFilter("TIFF images (*.tif, *.tiff)", new[] { "*.tif", "*.tiff" });
    public static readonly FileFilter Pgm = new FileFilter("PGM images (*.pgm)", new[] { "*.pgm" });
    public static readonly FileFilter Image = new FileFilter("Image files (*.jpg, *.jpeg, *.png, *.gif, *.bmp, *.tif, *.tiff)",
      new[] { "*.jpg", "*.jpeg", "*.png", "*.gif", "*.bmp", "*.tif", "*.tiff" });
    public static readonly FileFilter Ave = new FileFilter("Native video files (*.ave)", new[] { "*.ave" });
    public static readonly FileFilter Avi = new FileFilter("AVI files (*.avi)", new[] { "*.avi" });
    public static readonly FileFilter Mp4 = new FileFilter("MP4 files (*.mp4)", new[] { "*.mp4" });
    public static readonly FileFilter Wav = new FileFilter("WAV files (*.wav)", new[] { "*.wav" });
    public static readonly FileFilter Backup = new FileFilter("Settings backups (*.avs)", new[] { "*.avs" });
    public static readonly FileFilter ImportFormat = new FileFilter("Floor plan files (*.fmt)", new[] { "*.fmt" });
    public static readonly FileFilter License = new FileFilter("License files (*.lic)", new[] { "*.lic" });
    public static readonly FileFilter ActivationKey = new FileFilter("Activation keys (*.key)", new[] { "*.key" });
    public static readonly FileFilter DeactivationKey = new FileFilter("Deactivation keys (*.key)", new[] { "*.key" });
  }

  /// <summary>
  /// Joins file filters into the "Description|*.a;*.b|..." form a file dialog's Filter takes.
  /// </summary>
  public static class FilterBuilder
  {
    public static string Build(params FileFilter[] filters)
    {
      return string.Join("|", filters.Select(f => f.Description + "|" + string.Join(";", f.Patterns)));
    }
  }
}
