// Stand-in for the recorder component, which can't be had here: it stores and hands back what it
// is given; it draws nothing and plays nothing.
namespace AudioSoundRecorder
{
	public enum enumErrorCodes
	{
		AR_OK = 0,
		/// <summary>A scroller handle or graphic item id that was never handed out.</summary>
		ERR_INVALID_PARAMETER = -1,
		/// <summary>The graphic item has no buddy picture or buddy text.</summary>
		ERR_NOT_AVAILABLE = -2
	}

	public class AudioSoundRecorder
	{
		public DisplayWaveformAnalyzer DisplayWaveformAnalyzer = new DisplayWaveformAnalyzer();
		public DisplayWaveformScroller DisplayWaveformScroller = new DisplayWaveformScroller();
	}
}
