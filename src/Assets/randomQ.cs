/*
 * Shows the multiplication question produced by collectable and, every frame, spreads the true
 * product and its two neighbours across three answer labels, recording which button name is
 * correct. answercheck compares the selected UI object's name with that record and hides the
 * canvas on a match.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using TMPro;

public class randomQ : MonoBehaviour
{
   // Start is called before the first frame update
    void Start()
    {
         List<int> ans = new List<int>();
         ans.Add(collectable.c);
         ans.Add(collectable.c+1);
         ans.Add(collectable.c-1);
    }

    // Update is called once per frame
    void Update()
    {

       num1.text = collectable.a.ToString();
        num2.text = collectable.b.ToString();

        // d picks the slot of the true product; e.g. a 3, b 12 and d 2 give labels 37, 36, 35 and
        // correct "button2".
        if(collectable.d == 1){
            answer.text = collectable.c.ToString();
                answer2.text = (collectable.c+1).ToString();
                answer3.text = (collectable.c-1).ToString();

                correct = "button1";
            }
        
        else if(collectable.d == 2){
            answer.text = (collectable.c+1).ToString();
                answer2.text = (collectable.c).ToString();
                answer3.text = (collectable.c-1).ToString();

                correct = "button2";
        }
        else if(collectable.d == 3){
            answer.text = (collectable.c-1).ToString();
                answer2.text = (collectable.c+1).ToString();
                answer3.text = (collectable.c).ToString();

                 correct = "button3";
        }

        
    }

    public void answercheck(){
        
       // Relies on the buttons' GameObject names matching "button1" to "button3"; a wrong choice
       // leaves the canvas visible.
       if(EventSystem.current.currentSelectedGameObject.name == correct)
        {
            canvas.gameObject.SetActive(false);
        }
    }


string correct;

public GameObject canvas;

//button for the random answers
public Button button1;
public Button button2;
public Button button3;

//multiplication words and random numbers
public TMP_Text num1;
public TMP_Text num2;


public TMP_Text answer;
public TMP_Text answer2;
public TMP_Text answer3;


}
