/*
 * Draws one level tile from its state. Each known state sets the frame sprite, the mask sprite and
 * its visibility, and the UIButton normal sprite, all to matching names. LevelUIClickController
 * reads the stored state back to decide what a tap does.
 */
using UnityEngine;

namespace EscapeEngine.UILogic
{
	public class LevelUIController : MonoBehaviour
	{
		[SerializeField]
		private UISprite frame;
		[SerializeField]
		private UISprite levelImage;
		[SerializeField]
		private UISprite imageMask;
		[SerializeField]
		private UILabel caption;
		
		/// <summary>
		/// Starts as Close, so a tile that was never set ignores taps.
		/// </summary>
		private UILevelState levelState = UILevelState.level_Close;
		
		public void SetLevelState (UILevelState currentLevelState)
		{
			levelState = currentLevelState;
			
			// A UIButton on the same object is required, while frame and imageMask are optional.
			UIButton button = GetComponent<UIButton>();
			switch (currentLevelState)
			{
				case UILevelState.level_Complete:
				{
					if (frame != null)
					{
						frame.spriteName = "frame_complete";
					}
					if (imageMask != null)
					{
						imageMask.spriteName = "mask_done";
						imageMask.enabled = true;
					}
					button.normalSprite = "frame_complete";
					break;
				}
				case UILevelState.level_Open:
				{
					if (frame != null)
					{
						frame.spriteName = "frame";
					}
					if (imageMask != null)
					{
						// Only the Open state hides the mask, leaving the level image uncovered.
						imageMask.enabled = false;
					}
					button.normalSprite = "frame";
					break;
				}
				case UILevelState.level_Close:
				{
					if (frame != null)
					{
						frame.spriteName = "frame_close";
					}
					if (imageMask != null)
					{
						imageMask.spriteName = "mask_close";
						imageMask.enabled = true;
					}
					button.normalSprite = "frame_close";
					break;
				}
				case UILevelState.level_Lock:
				{
					if (frame != null)
					{
                        frame.spriteName = "frame_lock";
					}
					if (imageMask != null)
					{
                        imageMask.spriteName = "mask_locked";
						imageMask.enabled = true;
					}
					button.normalSprite = "frame_lock";
					break;
				}
				// Any other value is stored, but the visuals are left as they were.
				default:
				{
					break;
				}
			}
		}
		
		public UILevelState GetLevelState ()
		{
			return levelState;
		}
		
		public void SetLevelCaption (string strCaption)
		{
			// Unlike the caption setter in AllInPackageUIController, there is no null check here,
			// so caption must be assigned.
			caption.text = strCaption;
		}
		
		public void SetBackgroundImage (string imgAtlasName, bool bSizeAsInPrefab)
		{
			// The size is read before the sprite changes. When bSizeAsInPrefab is true, the same
			// width and height are written back after the sprite changes. When false, whatever
			// size the widget has after the change is kept.
			int staticWidth = levelImage.width;
			int staticHeight = levelImage.height;
			
			levelImage.spriteName = imgAtlasName;
			if (bSizeAsInPrefab)
			{
				levelImage.width = staticWidth;
				levelImage.height = staticHeight;
			}
		}
	}
}
