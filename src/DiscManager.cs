/*
 * Models one four-piece disc: it colours its pieces to match touching neighbours, animates quarter
 * turns, and tests whether every piece faces a neighbour piece of the same colour. Neighbour and
 * piece slots run up, right, down, left, so slot i faces the neighbour's slot (i + 2) % 4. Colours
 * are laid out at rotation 0, so turning back to rotation 0 restores the matching layout; pieIndex
 * maps each screen slot to the stored colour it now shows.
 */
using UnityEngine;
using System.Collections;

public class DiscManager : MonoBehaviour
{
    public GameObject[] neighbour = new GameObject[4];
    public int[] pieIndex = new int[4];
    public int[] pieColor = new int[4];
    public bool discFilled;
    public int initialRotaion;
    public int actualRotaion;

    Brain _brain;

    TextMesh _moveCounterText;

    Vector3 shadowOffset = new Vector3(0.05f, -0.05f, 0);
    // Use this for initialization
    void Start()
    {
        if (FindObjectOfType<Brain>())
        {
            _brain = FindObjectOfType<Brain>();
        }
        // Discs coloured by AssignColor right after being spawned already have discFilled set when
        // Start runs, so their sprites are repainted from pieColor.
        if (discFilled)
        {
            ColorTheDisc();
        }
    }
    public void AssignColor()
    {
        GridCreator _gridCreator = GameObject.FindGameObjectWithTag("Creator").GetComponent<GridCreator>();
        for (int i = 0; i < 4; i++)
        {
            if (neighbour[i] == null)
            {
                // Edge slots have nothing to match, so any of the four colours is picked.
                pieColor[i] = Random.Range(0, 4);
            }
            else
            {
                DiscManager _neighbourScript = neighbour[i].GetComponent<DiscManager>();
                if (_neighbourScript.discFilled)
                {
                    // neighbours discFilled
                    // copying neighbours piece color
                    int facingPie = (i + 2) % 4;
                    pieColor[i] = _neighbourScript.pieColor[facingPie];
                }
                else
                {
                    // An uncoloured neighbour takes this random colour later: it is queued, and
                    // when GridCreator dequeues it this disc is already marked filled, so it
                    // copies the colour back.
                    pieColor[i] = Random.Range(0, 4);
                    _gridCreator.discToColor.Enqueue(neighbour[i]);
                }
            }
            ColorConfig.ColorType colType;
            if (pieColor[i] == 0)
            {
                colType = ColorConfig.ColorType.PIE_0;
            }
            else if (pieColor[i] == 1)
            {
                colType = ColorConfig.ColorType.PIE_1;
            }
            else if (pieColor[i] == 2)
            {
                colType = ColorConfig.ColorType.PIE_2;
            }
            else
            {
                colType = ColorConfig.ColorType.PIE_3;
            }
            transform.Find("Pie:" + i).GetComponent<SpriteRenderer>().color = ColorConfig.getInstance().getColor(colType);
        }

        discFilled = true;
    }

    public void ColorTheDisc()
    {
        for (int i = 0; i < 4; i++)
        {
            ColorConfig.ColorType colType;
            if (pieColor[i] == 0)
            {
                colType = ColorConfig.ColorType.PIE_0;
            }
            else if (pieColor[i] == 1)
            {
                colType = ColorConfig.ColorType.PIE_1;
            }
            else if (pieColor[i] == 2)
            {
                colType = ColorConfig.ColorType.PIE_2;
            }
            else
            {
                colType = ColorConfig.ColorType.PIE_3;
            }
            transform.Find("Pie:" + i).GetComponent<SpriteRenderer>().color = ColorConfig.getInstance().getColor(colType);
        }
    }

    public IEnumerator _rotateDisc(int numOfRotation, float rotationSpeed = 15.0f)
    {
        while (numOfRotation-- > 0)
        {
            float InitalRotation = transform.eulerAngles.z;
            float DestinationRotation = transform.eulerAngles.z + 90;
            float lerpFactor = 0.0f;
            float startTime = Time.time;

            while (lerpFactor <= 1.0f)
            {
                // A turn lasts 1 / rotationSpeed seconds, about 0.067 s at the default 15;
                // LerpAngle clamps the factor above 1, so the last frame lands exactly on the
                // target angle.
                lerpFactor = (Time.time - startTime) * rotationSpeed;
                transform.eulerAngles = new Vector3(0, 0, 1) * Mathf.LerpAngle(InitalRotation, DestinationRotation, lerpFactor);
                yield return new WaitForEndOfFrame();


            }
            actualRotaion = (actualRotaion + 1) % 4;
            UpdatePieIndex();
        }
        // CheckWin runs once after the whole batch of turns, and also when numOfRotation is 0.
        if (_brain)
        {
            _brain.CheckWin();
        }
    }

    public void UpdatePieIndex()
    {
        for (int i = 0; i < 4; i++)
        {
            // For example, actualRotaion 1 gives pieIndex [1, 2, 3, 0].
            pieIndex[i] = (actualRotaion + i) % 4;
        }
    }

    public bool DiscSolved()
    {
        bool discSolved = true;
        for (int currPie = 0; currPie < 4; currPie++)
        {
            if (neighbour[currPie] != null)
            {
                DiscManager currPieNeighbour = neighbour[currPie].GetComponent<DiscManager>();
                int relativeNieghbourPie = (currPie + 2) % 4;
                // A missing neighbour never makes the disc unsolved; a mismatch on any side does.
                if (pieColor[pieIndex[currPie]] != currPieNeighbour.pieColor[currPieNeighbour.pieIndex[relativeNieghbourPie]])
                {
                    discSolved = false;
                }
            }
        }
        return discSolved;
    }
    public IEnumerator RotateDiscToSolve()
    {
        // For example, actualRotaion 3 needs one more quarter turn to reach 0.
        int rotationToSolve = (4 - actualRotaion) % 4;
        yield return StartCoroutine(_rotateDisc(rotationToSolve, 15));
    }
    public int RotationToSolve()
    {
        return (4 - initialRotaion) % 4;
    }
}
