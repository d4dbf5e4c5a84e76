// Stands in for NGUI's UISlider: a progress bar the player drags (here: whose value is set).
public class UISlider : UIProgressBar
{
}
