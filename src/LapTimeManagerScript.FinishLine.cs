using System.Collections;
using UnityEngine;

public partial class LapTimeManagerScript : MonoBehaviour
{
	/// <summary>
	/// Static flags outlive a scene load, so they keep their values into the Results scene and
	/// across later races unless other code resets them.
	/// </summary>
	public static bool RacerBeatsPlayer = false;


	/// <summary>
	/// Unity runs an OnTriggerEnter that returns IEnumerator as a coroutine, so the waits below
	/// delay the finish sequence without blocking the frame.
	/// </summary>
	public IEnumerator OnTriggerEnter(Collider other)
	{
		// If a main game object has entered the "cylinder" in this game object, then main game object has a tag "Player"
		if (other.tag == "Player" && RaceFinishedForPlayer == false)
		{
			RaceFinishedForPlayer = true;
			
			// Touch input is released and brakes freed before the one-second wait, so the bike
			// coasts over the line instead of stopping dead.
			ReleaseTouchInputs = true;
			ScriptForCar.ReleaseBrakes();
			
			yield return new WaitForSeconds(1);
			// Wait one second
			
			ScriptForCamera.StopCameraMovement = true;
			//stop moving the camera
			
			if (PlayerCrossedFinishLine == true)
			{	
				// The complete and game-over branches are separate ifs, but since AllBoxesDropped
				// is either true or false exactly one of them runs.
				if (AllBoxesDropped == false)
				{
					// Level is completed and player wins
					LevelCompleted = true;
				
					// The sign is moved to the camera's x and y with z of -8 so it renders centred
					// in front of the track.
					SpriteComplete.gameObject.renderer.enabled = true;
					Vector3 completePosition = SpriteComplete.gameObject.transform.position;
					completePosition.x = ScriptForCamera.gameObject.transform.position.x;
					completePosition.y = ScriptForCamera.gameObject.transform.position.y;
					completePosition.z = -8;
					SpriteComplete.gameObject.transform.position = completePosition;
						
					// The scale steps down by 2 each frame while above 2, so a starting scale of 9
					// shows 9, 7, 5, 3 and then stops at 1 without a final set. A start of exactly
					// 2, 4 or 6 lands on 2 and is snapped to 3. A start below 2 skips the loop and
					// keeps its scale.
					float scaleX = SpriteComplete.transform.localScale.x;
					while(scaleX >= 2)
					{
						if(scaleX > 2)
						{
							SpriteComplete.transform.localScale = new Vector3(scaleX, scaleX, scaleX);
							yield return null;
						}
						else
						{
							if(scaleX <= 2)
								SpriteComplete.transform.localScale = new Vector3(3, 3, 3);
						}
						
						scaleX = scaleX - 2;
					}
				}
				
				if (AllBoxesDropped == true)
				{
					// Level is completed and player wins but has dropped all of his boxes during a race, thus obtains no bonus
					// So a Game Over sign appears
					
					// Level was not really completed
					LevelCompleted = false;
					
					SpriteGameOver.gameObject.renderer.enabled = true;
					Vector3 gameOverPosition = SpriteGameOver.gameObject.transform.position;
					gameOverPosition.x = ScriptForCamera.gameObject.transform.position.x;
					gameOverPosition.y = ScriptForCamera.gameObject.transform.position.y;
					gameOverPosition.z = -8;
					SpriteGameOver.gameObject.transform.position = gameOverPosition;
						
					float GameOverSpriteScaleX = SpriteGameOver.transform.localScale.x;
					while(GameOverSpriteScaleX >= 2)
					{
						if(GameOverSpriteScaleX > 2)
						{
							SpriteGameOver.transform.localScale = new Vector3(GameOverSpriteScaleX, GameOverSpriteScaleX, GameOverSpriteScaleX);
							yield return null;
						}
						else
						{
							if(GameOverSpriteScaleX <= 2)
								SpriteGameOver.transform.localScale = new Vector3(3, 3, 3);
						}
						
						GameOverSpriteScaleX = GameOverSpriteScaleX - 2;
					}
				}
				
				// This check runs after the box checks, so with time out both a complete or
				// game-over sign and the timeout sign can show together; LevelCompleted ends false
				// either way.
				if (TimeIsOut == true)
				{
					// Level is completed after time is out
					// So a timeout sign appears
					
					// Level was not really completed
					LevelCompleted = false;
					
					// The timeout sign is shown by activating its GameObject, while the other two
					// signs only enable their renderer, so the timeout object is expected to start
					// inactive.
					SpriteTimeout.gameObject.SetActive(true);
					Vector3 timeoutPosition = SpriteTimeout.gameObject.transform.position;
					timeoutPosition.x = ScriptForCamera.gameObject.transform.position.x;
					timeoutPosition.y = ScriptForCamera.gameObject.transform.position.y;
					timeoutPosition.z = -8;
					SpriteTimeout.gameObject.transform.position = timeoutPosition;
					
					float TimeoutSpriteScaleX = SpriteTimeout.transform.localScale.x;
					while(TimeoutSpriteScaleX >= 2)
					{
						if(TimeoutSpriteScaleX > 2)
						{
							SpriteTimeout.transform.localScale = new Vector3(TimeoutSpriteScaleX, TimeoutSpriteScaleX, TimeoutSpriteScaleX);
							yield return null;
						}
						else
						{
							if(TimeoutSpriteScaleX <= 2)
								SpriteTimeout.transform.localScale = new Vector3(3, 3, 3);
						}
						
						TimeoutSpriteScaleX = TimeoutSpriteScaleX - 2;
					}
				}
			}
			
			// Checked after the crossed-line branch, so PlayerCrossedFinishLine must not change
			// during the animation frames or both branches could run.
			if (PlayerCrossedFinishLine == false)
			{
				LevelCompleted = false;
				// Player does not win
				
				if (TimeIsOut == true)
				{
					// Time is out: so a timeout sign appears
					SpriteTimeout.gameObject.SetActive(true);
					Vector3 lostTimeoutPosition = SpriteTimeout.gameObject.transform.position;
					lostTimeoutPosition.x = ScriptForCamera.gameObject.transform.position.x;
					lostTimeoutPosition.y = ScriptForCamera.gameObject.transform.position.y;
					lostTimeoutPosition.z = -8;
					SpriteTimeout.gameObject.transform.position = lostTimeoutPosition;
						
					float TimeoutSpriteScaleX_ = SpriteTimeout.transform.localScale.x;
					while(TimeoutSpriteScaleX_ >= 2)
					{
						if(TimeoutSpriteScaleX_ > 2)
						{
							SpriteTimeout.transform.localScale = new Vector3(TimeoutSpriteScaleX_, TimeoutSpriteScaleX_, TimeoutSpriteScaleX_);
							yield return null;
						}
						else
						{
							if(TimeoutSpriteScaleX_ <= 2)
								SpriteTimeout.transform.localScale = new Vector3(3, 3, 3);
						}
						
						TimeoutSpriteScaleX_ = TimeoutSpriteScaleX_ - 2;
					}
				}
				else
				{
					// Time is not out: so a GAME OVER sign appears
					SpriteGameOver.gameObject.renderer.enabled = true;
					Vector3 lostGameOverPosition = SpriteGameOver.gameObject.transform.position;
					lostGameOverPosition.x = ScriptForCamera.gameObject.transform.position.x;
					lostGameOverPosition.y = ScriptForCamera.gameObject.transform.position.y;
					lostGameOverPosition.z = -8;
					SpriteGameOver.gameObject.transform.position = lostGameOverPosition;
						
					float GameOverSpriteScaleX_ = SpriteGameOver.transform.localScale.x;
					while(GameOverSpriteScaleX_ >= 2)
					{
						if(GameOverSpriteScaleX_ > 2)
						{
							SpriteGameOver.transform.localScale = new Vector3(GameOverSpriteScaleX_, GameOverSpriteScaleX_, GameOverSpriteScaleX_);
							yield return null;
						}
						else
						{
							if(GameOverSpriteScaleX_ <= 2)
								SpriteGameOver.transform.localScale = new Vector3(3, 3, 3);
						}
						
						GameOverSpriteScaleX_ = GameOverSpriteScaleX_ - 2;
					}
				}
			}
			
			// wait before showing the results
			yield return new WaitForSeconds(2.5f);        
			// Reached only after the sign animation and a 2.5 second pause.
			LoadResultsScene();
		}
	}
}
