/*
 * Drives one traffic car round a fixed loop, selected by whichever of four flags is first true.
 * Start places the car and sets its heading. Update moves it forward each frame; when it passes a
 * set coordinate while tura holds the expected leg, it turns the car and advances tura. The first
 * two cars ease through corners with LerpAngle and approx, and the other two snap to new headings.
 */
using UnityEngine;

[System.Serializable]
public class traffic : MonoBehaviour {

    /// <summary>
    /// Only the first true flag, in masina1 to masina4 order, is used in Start and Update alike;
    /// with none set, the car is neither placed nor moved.
    /// </summary>
    public bool masina1;
    public bool masina2;
    public bool masina3;
    public bool masina4;

    /// <summary>
    /// Units moved per frame along local x, not scaled by frame time.
    /// </summary>
    public int speed = 2;
    /// <summary>
    /// Current leg, 1 to 4; a corner fires only when tura holds its expected value and then
    /// advances it, with 4 wrapping to 1.
    /// </summary>
    public int tura = 4;
    /// <summary>
    /// Each frame closes turn * deltaTime of the remaining angle, e.g. 3 * 0.02 = 6 percent.
    /// </summary>
    public int turn = 3;

    public float rot;

    public virtual void Start () {
	  if (masina1)
	  {
	      rot = 0;
          // The first two cars are placed in world space, the last two relative to their parent.
          gameObject.transform.position = new Vector3(1449.444f, 68.04453f, 452.4347f);
		  gameObject.transform.localEulerAngles = new Vector3(0, rot, 0);
	  }
	  else if (masina2)
	  {
	      rot = 0;
          gameObject.transform.position = new Vector3(1471.493f, 68.04453f, 829.7947f);
		  gameObject.transform.eulerAngles = new Vector3(0, rot, 0);
	  }
	  else if (masina3)
	  {
	      rot = 30;
          gameObject.transform.localPosition = new Vector3(-368.4894f, 58.06035f, 66.80499f);
		  gameObject.transform.eulerAngles = new Vector3(0, rot, 0);
	  }
	  else if (masina4)
	  {
	      rot = 210;
          gameObject.transform.localPosition = new Vector3(-696.626f, 58.06035f, -222.4586f);
		  gameObject.transform.eulerAngles = new Vector3(0, rot, 0);
	  }

	  rot = rot - 90;

	}

    public virtual void Update () {

	  if (masina1)
	  {

            // Positive x is this car's forward direction; masina2 drives along negative x instead.
            gameObject.transform.Translate(speed, 0, 0);

            if (gameObject.transform.position.x > 1569)
            {
                if (tura == 4)
                {

                    // Lerping from the current yaw rather than a fixed start gives a turn that
                    // slows near 270 and spans several frames, so this runs again each frame while
                    // x stays above 1569.
                    gameObject.transform.localEulerAngles = new Vector3(0, Mathf.LerpAngle(gameObject.transform.localEulerAngles.y, 270, (turn * Time.deltaTime)), 0);


				  // approx returns the target once within 0.8 degrees, e.g. approx(270, 269.5) is
				  // 270, which ends the turn; otherwise turning continues next frame.
				  if (approx(270, gameObject.transform.localEulerAngles.y) == 270)
				  {
					 tura = 1;
		             rot = rot - 90;
				  }
                }
            }

            if (gameObject.transform.localPosition.z > 780)
            {
                if (tura == 1)
                {

                    gameObject.transform.localEulerAngles = new Vector3(0, Mathf.LerpAngle(gameObject.transform.localEulerAngles.y, 180, (turn * Time.deltaTime)), 0);


				  if (approx(180, gameObject.transform.localEulerAngles.y) == 180)
				  {
					 tura = 2;
					rot = rot - 90;
				  }
                }
            }

            if (gameObject.transform.localPosition.x < 1250)
            {
                if (tura == 2)
                {

                    gameObject.transform.localEulerAngles = new Vector3(0, Mathf.LerpAngle(gameObject.transform.localEulerAngles.y, 90, (turn * Time.deltaTime)), 0);

                    if (approx(90, gameObject.transform.localEulerAngles.y) == 90)
                    {
                        tura = 3;
						rot = rot - 90;
                    }
                }
            }

            if (gameObject.transform.localPosition.z < 512)
            {
                if (tura == 3)
                {

                    gameObject.transform.localEulerAngles = new Vector3(0, Mathf.LerpAngle(gameObject.transform.localEulerAngles.y, 0, (turn * Time.deltaTime)), 0);
                    

				  // Yaw falls toward 0 from above, e.g. 0.5, so the 0.8 test matches without
				  // wrapping past 360.
				  if (approx(0, gameObject.transform.localEulerAngles.y) == 0)
				  {
					 tura = 4;
			         rot = rot - 90;
				  }
                }
            }
      }
      else if (masina2)
      {

        // Same corners in reverse order with shifted leg numbers, so the default tura of 4 waits
        // for x below 1250 first.
        gameObject.transform.Translate(-speed, 0, 0);

        if (gameObject.transform.position.x > 1569)
        {
            if (tura == 2)
            {

                gameObject.transform.localEulerAngles = new Vector3(0, Mathf.LerpAngle(gameObject.transform.localEulerAngles.y, 90, (turn * Time.deltaTime)), 0);
				  if (approx(90, gameObject.transform.localEulerAngles.y) == 90)
				  {
					 tura = 3;
		             rot = rot - 90;
				  }
        
            }
        }

        if (gameObject.transform.localPosition.z > 780)
        {
            if (tura == 3)
            {

                gameObject.transform.localEulerAngles = new Vector3(0, Mathf.LerpAngle(gameObject.transform.localEulerAngles.y, 0, (turn * Time.deltaTime)), 0);

				  if (approx(0, gameObject.transform.localEulerAngles.y) == 0)
				  {
					 tura = 4;
					rot = rot - 90;
				  }
            }
        }

        if (gameObject.transform.localPosition.x < 1250)
        {
            if (tura == 4)
            {

                gameObject.transform.localEulerAngles = new Vector3(0, Mathf.LerpAngle(gameObject.transform.localEulerAngles.y, 270, (turn * Time.deltaTime)), 0);

				  if (approx(270, gameObject.transform.localEulerAngles.y) == 270)
				  {
					 tura = 1;
			         rot = rot - 90;
				  }
            }
        }

        if (gameObject.transform.localPosition.z < 512)
        {
            if (tura == 1)
            {

                gameObject.transform.localEulerAngles = new Vector3(0, Mathf.LerpAngle(gameObject.transform.localEulerAngles.y, 180, (turn * Time.deltaTime)), 0);
                

				  if (approx(180, gameObject.transform.localEulerAngles.y) == 180)
				  {
					 tura = 2;
			         rot = rot - 90;
				  }
            }
        }
      }
      else if (masina3)
      {
			// Snap turns: each corner sets the heading at once when the coordinate lies in a
			// 4-unit open window, such as x between -242 and -238.
			gameObject.transform.Translate(speed, 0, 0);

           if (gameObject.transform.localPosition.x > -242)
           {
               // Movement along one axis is at most speed per frame, so at the default 2 the car
               // lands inside the window at least once; at 4 or more it can step over it and drive
               // straight on.
               if (gameObject.transform.localPosition.x < -238 && tura == 4)
               {
                   gameObject.transform.localEulerAngles = new Vector3(0, 120, 0);
                   tura = 1;
               }
           }

           if (gameObject.transform.localPosition.z > -369)
           {
               if (gameObject.transform.localPosition.z < -365 && tura == 1)
               {
                   gameObject.transform.localEulerAngles = new Vector3(0, 210, 0);
                   tura = 2;
               }
           }

           if (gameObject.transform.localPosition.x > -825)
           {
               if (gameObject.transform.localPosition.x < -821 && tura == 2)
               {
                   gameObject.transform.localEulerAngles = new Vector3(0, 300, 0);
                   tura = 3;
               }
           }

           if (gameObject.transform.localPosition.z > 201)
           {
               if (gameObject.transform.localPosition.z < 205 && tura == 3)
               {
                   gameObject.transform.localEulerAngles = new Vector3(0, 30, 0);
                   tura = 4;
               }
           }
      }
      else if (masina4)
      {
			// Same windows and headings as masina3 with shifted legs, so from tura 4 its first
			// turn is near x -823.
			gameObject.transform.Translate(speed, 0, 0);

           if (gameObject.transform.localPosition.x > -242)
           {
               if (gameObject.transform.localPosition.x < -238 && tura == 2)
               {
                   gameObject.transform.localEulerAngles = new Vector3(0, 120, 0);
                   tura = 3;
               }
           }

           if (gameObject.transform.localPosition.z > -369)
           {
               if (gameObject.transform.localPosition.z < -365 && tura == 3)
               {
                   gameObject.transform.localEulerAngles = new Vector3(0, 210, 0);
                   tura = 4;
               }
           }

           if (gameObject.transform.localPosition.x > -825)
           {
               if (gameObject.transform.localPosition.x < -821 && tura == 4)
               {
                   gameObject.transform.localEulerAngles = new Vector3(0, 300, 0);
                   tura = 1;
               }
           }

           if (gameObject.transform.localPosition.z > 201)
           {
               if (gameObject.transform.localPosition.z < 205 && tura == 1)
               {
                   // 390 degrees is the same yaw as 30.
                   gameObject.transform.localEulerAngles = new Vector3(0, 390, 0);
                   tura = 2;
               }
           }
      }
	}

     /// <summary>
     /// Returns val when current is within 0.8 degrees of it, else the difference; e.g. approx(90,
     /// 100) gives -10, which callers treat as no match.
     /// </summary>
     public virtual float approx(float val, float current)
     {
         if (Mathf.Abs(val - current) < 0.8f) return val; else return val - current;
     }

}
