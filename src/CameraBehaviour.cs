using System;
using UnityEngine;

[AddComponentMenu("Camera-Control/Smooth Follow")]
[System.Serializable]
public class CameraBehaviour : MonoBehaviour {

public CameraBehaviour () {
distance = 10.0f;
height = 5.0f;
heightDamping = 2.0f;
rotationDamping = 3.0f;
}

public GameObject ferrari;
public GameObject bmw;
public GameObject lambo;
public GameObject mclaren;
public GameObject nissan;
public GameObject chevy;
public Transform target;
public float wantedRotationAngle;
public float distance;
public float height;
public float heightDamping;
public float rotationDamping;

public virtual void LateUpdate () {
// Early out if we don't have a target
if (!target)
	return;
// The yaw offset depends on the saved car; any other name keeps the previous wantedRotationAngle.
if (PlayerPrefs.GetString("car") == "Bewner" || PlayerPrefs.GetString("car") == "DeKram")
wantedRotationAngle = target.eulerAngles.y-180;

else if (PlayerPrefs.GetString("car") == "Nexion" || PlayerPrefs.GetString("car") == "Sewrool")
wantedRotationAngle = target.eulerAngles.y+90;

else if (PlayerPrefs.GetString("car") == "Fiorria" || PlayerPrefs.GetString("car") == "Lorgwinn")
wantedRotationAngle = target.eulerAngles.y+90;

float wantedHeight = target.position.y + height;
// Each frame the damped values cover damping * deltaTime of the remaining gap, e.g. 3 * 0.0167 ≈
// 5% at 60 fps.
float currentRotationAngle = transform.eulerAngles.y;
float currentHeight = transform.position.y;

// Damp the rotation around the y-axis
currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);

// Damp the height
currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);

// Convert the angle into a rotation
Quaternion currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);

// Set the position of the camera on the x-z plane to:
// distance meters behind the target
transform.position = target.position;
// With yaw 0 and distance 10, the camera sits 10 units along -z from the target.
transform.position -= currentRotation * Vector3.forward * distance;

// Set the height of the camera
Vector3 v3 = transform.position; 
 // position returns a copy, so y is edited on a local and assigned back.
 v3.y = currentHeight; 
 transform.position = v3; 

// Always look at the target
transform.LookAt (target);
}
/// <summary>
/// An unmatched or unset car name leaves target unchanged.
/// </summary>
public virtual void  Main (){
if (PlayerPrefs.GetString("car") == "Fiorria")
target = ferrari.transform;

else if (PlayerPrefs.GetString("car") == "Bewner")
target = bmw.transform;

else if (PlayerPrefs.GetString("car") == "Lorgwinn")
target = lambo.transform;

else if (PlayerPrefs.GetString("car") == "DeKram")
target = mclaren.transform;

else if (PlayerPrefs.GetString("car") == "Nexion")
target = nissan.transform;

else if (PlayerPrefs.GetString("car") == "Sewrool")
target = chevy.transform;

}
} 
