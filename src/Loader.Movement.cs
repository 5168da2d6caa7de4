/*
 * Places pooled obstacles, coins, ramps and buildings at new forward Z positions along a
 * lane-based track. Each pool is an array walked by its own counter, which wraps to zero, so the
 * oldest object is moved to the new spot rather than a new one being created. WOStationaryMovement
 * picks a lane for an obstacle, may add a coin in a free lane, and records whether a coin was
 * made. JumpRampMoreMovement reads that coin flag and the stationary positions to put a ramp in
 * the lane neither recent obstacle uses. The name-keyed methods near the end lift or stop the
 * moving objects that sit in fixed slots.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public partial class Loader : MonoBehaviour
{    
        /// <summary>
        /// Called with the Z of a new row: puts one stationary obstacle in lane x=-2, 0 or 2, may
        /// add a coin, and may add a lane x=-3 object; the coin and lane-0 steps read the lane
        /// chosen first.
        /// </summary>
        private void WOStationaryMovement(float newZPosition)
        {
            // Unity's integer Random.Range leaves out its upper bound, so this gives 1, 2 or 3.
            WOstationaryRNG = Random.Range(1, 4);

            // At Z 1, 4 and 7 the roll becomes 1 or 2, so case 3 (the x=0 lane) cannot be chosen
            // for those rows.
            if (newZPosition == 1f || newZPosition == 4f || newZPosition == 7f)
            {
                WOstationaryRNG = Random.Range(1, 3);
            }

            // Case 1 is the x=-2 lane, case 2 the x=2 lane and case 3 the x=0 lane; each then
            // picks one of two pooled variants with its own Y height.
            switch (WOstationaryRNG)
            {
                case 1:
                    lane1RNG = Random.Range(1, 3);

                    switch (lane1RNG)
                    {
                        case 1:
                            lane1WONewPosition = new Vector3(-2f, lane1WO1YPosition, newZPosition);
                            // The reused body is made kinematic and given its stored rotation
                            // before it moves, so any spin or motion from its last use does not
                            // carry over.
                            lane1WO1ArrayRB[lane1WO1Counter].isKinematic = true;
                            lane1WO1TransformArray[lane1WO1Counter].rotation = lane1WO1rotation;
                            lane1WO1Array[lane1WO1Counter].transform.position = lane1WONewPosition;

                            lane1WO1Counter++;
                            // Each pool in this method wraps at lane1WO1ArrayRBLength, so indexing
                            // stays in range only while every pool here has at least that many
                            // entries.
                            if (lane1WO1Counter >= lane1WO1ArrayRBLength)
                            {
                                lane1WO1Counter = 0;
                            }

                            break;
                        case 2:
                            lane1WONewPosition = new Vector3(-2f, lane1WO2YPosition, newZPosition);
                            lane1WO2ArrayRB[lane1WO2Counter].isKinematic = true;
                            lane1WO2TransformArray[lane1WO2Counter].rotation = lane1WO2rotation;
                            lane1WO2Array[lane1WO2Counter].transform.position = lane1WONewPosition;

                            lane1WO2Counter++;
                            if (lane1WO2Counter >= lane1WO1ArrayRBLength)
                            {
                                lane1WO2Counter = 0;
                            }

                            break;
                    }


                    // Whichever variant was picked, the shared lane position is handed to
                    // SetPriorPositionWOStationary once, after the inner switch.
                    SetPriorPositionWOStationary(lane1WONewPosition);
                    break;

                case 2:
                    lane5RNG = Random.Range(1, 3);

                    switch (lane5RNG)
                    {
                        case 1:
                            lane5WONewPosition = new Vector3(2f, lane5WO1YPosition, newZPosition);
                            // In the x=2 lane only the position is set; the body state and
                            // rotation are left as they were.
                            lane5WO1Array[lane5WO1Counter].transform.position = lane5WONewPosition;

                            lane5WO1Counter++;
                            if (lane5WO1Counter >= lane1WO1ArrayRBLength)
                            {
                                lane5WO1Counter = 0;
                            }

                            break;
                        case 2:
                            lane5WONewPosition = new Vector3(2f, lane5WO2YPosition, newZPosition);
                            lane5WO2Array[lane5WO2Counter].transform.position = lane5WONewPosition;

                            lane5WO2Counter++;
                            if (lane5WO2Counter >= lane1WO1ArrayRBLength)
                            {
                                lane5WO2Counter = 0;
                            }

                            break;
                    }

                    SetPriorPositionWOStationary(lane5WONewPosition);
                    break;

                case 3:
                    lane3RNG = Random.Range(1, 3);

                    switch (lane3RNG)
                    {
                        case 1:
                            lane3WONewPosition = new Vector3(0f, lane3WO1YPosition, newZPosition);
                            lane3WO1ArrayRB[lane3WO1Counter].isKinematic = true;
                            lane3WO1TransformArray[lane3WO1Counter].rotation = lane3WO1rotation;
                            lane3WO1Array[lane3WO1Counter].transform.position = lane3WONewPosition;

                            lane3WO1Counter++;
                            if (lane3WO1Counter >= lane1WO1ArrayRBLength)
                            {
                                lane3WO1Counter = 0;
                            }

                            break;
                        case 2:
                            lane3WONewPosition = new Vector3(0f, lane3WO2YPosition, newZPosition);
                            lane3WO2ArrayRB[lane3WO2Counter].isKinematic = true;
                            lane3WO2TransformArray[lane3WO2Counter].rotation = lane3WO2rotation;
                            lane3WO2Array[lane3WO2Counter].transform.position = lane3WONewPosition;

                            lane3WO2Counter++;
                            if (lane3WO2Counter >= lane1WO1ArrayRBLength)
                            {
                                lane3WO2Counter = 0;
                            }

                            break;
                    }

                    SetPriorPositionWOStationary(lane3WONewPosition);
                    break;
            }

            // Coins are considered only for rows past Z 5.
            if (newZPosition > 5)
            {
                // The roll runs from 1 to coinProbability - 1 and values 1 to 6 make a coin; for
                // example, with coinProbability 10 the roll is 1 to 9 and six of those nine values
                // spawn one.
                coinsRNG = Random.Range(1, coinProbability);

                // The previous row's flag is kept before this row's is set, and
                // JumpRampMoreMovement reads coinGeneratedPrior to skip a ramp after a row that
                // had a coin.
                coinGeneratedPrior = coinGeneratedCurrent;
                if (coinsRNG == 1 || coinsRNG == 2 || coinsRNG == 3 || coinsRNG == 4 || coinsRNG == 5 || coinsRNG == 6)
                {
                    coinGeneratedCurrent = true;
                    // The coin goes in a lane other than the obstacle's: obstacle at -2 gives coin
                    // x 0 or 2, obstacle at 2 gives -3, -2 or 0, obstacle at 0 gives -3, -2 or 2.
                    switch (WOstationaryRNG)
                    {
                        case 1:
                            coinLane1RNG = Random.Range(1, 3);

                            switch (coinLane1RNG)
                            {
                                case 1:
                                    newCoinPosition = new Vector3(0f, 0.5f, newZPosition);
                                    break;
                                case 2:
                                    newCoinPosition = new Vector3(2f, 0.5f, newZPosition);
                                    break;
                            }

                            break;
                        case 2:
                            coinLane5RNG = Random.Range(1, 4);

                            switch (coinLane5RNG)
                            {
                                case 1:
                                    newCoinPosition = new Vector3(-3f, 0.5f, newZPosition);
                                    break;
                                case 2:
                                    newCoinPosition = new Vector3(-2f, 0.5f, newZPosition);
                                    break;
                                case 3:
                                    newCoinPosition = new Vector3(0f, 0.5f, newZPosition);
                                    break;
                            }

                            break;
                        case 3:
                            coinLane3RNG = Random.Range(1, 4);

                            switch (coinLane3RNG)
                            {
                                case 1:
                                    newCoinPosition = new Vector3(-3f, 0.5f, newZPosition);
                                    break;
                                case 2:
                                    newCoinPosition = new Vector3(-2f, 0.5f, newZPosition);
                                    break;
                                case 3:
                                    newCoinPosition = new Vector3(2f, 0.5f, newZPosition);
                                    break;
                            }

                            break;
                    }

                    // The oldest coin in the pool is moved and its rotation component turned back
                    // on, then the counter wraps at coinsArrayLength.
                    coinsArray[coinsArrayCounter].transform.position = newCoinPosition;
                    coinsRotateArray[coinsArrayCounter].enabled = true;
                    coinsArrayCounter++;
                    if (coinsArrayCounter >= coinsArrayLength)
                    {
                        coinsArrayCounter = 0;
                    }
                }

                else
                {
                    // When no coin is made, newCoinPosition keeps the value from the last coin,
                    // and the lane-0 check below still reads it.
                    coinGeneratedCurrent = false;
                }
            }

            //IF OBJECT IS NEAR COIN, DON'T SPAWN OBJECT
            if (newZPosition > -3f)
            {
                // The lane x=-3 object is only tried when the obstacle is at x=2 or x=0 and the
                // last coin X is not -3 or -2, so it is kept clear of coins in the two left lanes.
                if (WOstationaryRNG == 2 || WOstationaryRNG == 3)
                {
                    if (newCoinPosition.x != -3f && newCoinPosition.x != -2f)
                    {
                        //z probability based on game speed
                        if (newZPosition >= 30f && newZPosition < 120f)
                        {
                            // The bands run from Z 30 in steps of 120 and lower the bound by one
                            // per band, from 20 down to 12; below 30 or from 1080 on,
                            // lane0Probability keeps its earlier value.
                            lane0Probability = 20;
                        }

                        else if (newZPosition >= 120f && newZPosition < 240f)
                        {
                            lane0Probability = 19;
                        }

                        else if (newZPosition >= 240f && newZPosition < 360f)
                        {
                            lane0Probability = 18;
                        }

                        else if (newZPosition >= 360f && newZPosition < 480f)
                        {
                            lane0Probability = 17;
                        }

                        else if (newZPosition >= 480f && newZPosition < 600f)
                        {
                            lane0Probability = 16;
                        }

                        else if (newZPosition >= 600f && newZPosition < 720f)
                        {
                            lane0Probability = 15;
                        }

                        else if (newZPosition >= 720f && newZPosition < 840f)
                        {
                            lane0Probability = 14;
                        }

                        else if (newZPosition >= 840f && newZPosition < 960f)
                        {
                            lane0Probability = 13;
                        }

                        else if (newZPosition >= 960f && newZPosition < 1080f)
                        {
                            lane0Probability = 12;
                        }


                        // Values 1 to 8 spawn, out of 1 to lane0Probability - 1: at Z 50 that is 8
                        // of 19 rolls, at Z 1000 it is 8 of 11, so the chance rises as Z grows.
                        lane0RNG = Random.Range(1, lane0Probability);
                        if (lane0RNG == 1 || lane0RNG == 2 || lane0RNG == 3 || lane0RNG == 4 || lane0RNG == 5 || lane0RNG == 6 || lane0RNG == 7 || lane0RNG == 8)
                        {
                            // The object is placed at x=-3, turned to 90 degrees of yaw, switched
                            // from the lane0WOArrayMC component to the lane0WOArrayCC one and
                            // given a non-kinematic body with rotation frozen, so physics moves it
                            // without tipping it over.
                            lane0WONewPosition = new Vector3(-3f, lane0WO1YPosition, newZPosition);
                            lane0WOArrayMC[lane0WO1Counter].enabled = false;
                            lane0WOArrayCC[lane0WO1Counter].enabled = true;
                            lane0WO1Array[lane0WO1Counter].transform.rotation = Quaternion.Euler(0f, 90f, 0f);
                            lane0WO1ArrayRB[lane0WO1Counter].isKinematic = false;
                            lane0WO1ArrayRB[lane0WO1Counter].freezeRotation = true;

                            lane0WO1Array[lane0WO1Counter].transform.position = lane0WONewPosition;

                            // Unlike the pools above, this counter wraps at its own pool length,
                            // lane0WO1ArrayLength.
                            lane0WO1Counter++;
                            if (lane0WO1Counter >= lane0WO1ArrayLength)
                            {
                                lane0WO1Counter = 0;
                            }

                        }

                    }
                }
            }
        }



    /// <summary>
    /// Adds an extra ramp for a row only if the previous row made no coin, Z is at least 13, and at
    /// least 9 units have passed since the last extra ramp; for example, after a ramp at Z 20 the
    /// next may come at Z 29 or later.
    /// </summary>
    private void JumpRampMoreMovement(float newZPosition)
    {
        if (!coinGeneratedPrior && newZPosition >= 13f && newZPosition - priorJumpRampMoreZPosition >= 9f)
        {
            // The ramp takes the lane out of -2, 0 and 2 used by neither
            // WOStationaryPositionPrior2 nor WOStationaryPositionCurrent; for example, -2 then 0
            // gives 2. If either X is none of these values, no ramp is placed.
            if (WOStationaryPositionPrior2.x == -2f)
            {
                if (WOStationaryPositionCurrent.x == 0f)
                {
                    newJumpRampMoreXPosition = 2;
                    JumpRampMoreMovementWhenValid(newZPosition);
                }

                else if (WOStationaryPositionCurrent.x == 2f)
                {
                    newJumpRampMoreXPosition = 0;
                    JumpRampMoreMovementWhenValid(newZPosition);
                }

                else if (WOStationaryPositionCurrent.x == -2f)
                {
                    // When both stationary positions share a lane, a coin flip picks one of the
                    // two other lanes.
                    randomJumpRampMore = Random.Range(1, 3);

                    if (randomJumpRampMore == 1)
                    {
                        newJumpRampMoreXPosition = 0;
                    }

                    else
                    {
                        newJumpRampMoreXPosition = 2;
                    }

                    JumpRampMoreMovementWhenValid(newZPosition);
                }

            }

            else if (WOStationaryPositionPrior2.x == 0f)
            {
                if (WOStationaryPositionCurrent.x == 2f)
                {
                    newJumpRampMoreXPosition = -2;
                    JumpRampMoreMovementWhenValid(newZPosition);
                }

                else if (WOStationaryPositionCurrent.x == -2f)
                {
                    newJumpRampMoreXPosition = 2;
                    JumpRampMoreMovementWhenValid(newZPosition);
                }

                else if (WOStationaryPositionCurrent.x == 0f)
                {
                    randomJumpRampMore = Random.Range(1, 3);

                    if (randomJumpRampMore == 1)
                    {
                        newJumpRampMoreXPosition = -2;
                    }

                    else
                    {
                        newJumpRampMoreXPosition = 2;
                    }

                    JumpRampMoreMovementWhenValid(newZPosition);
                }
            }

            else if (WOStationaryPositionPrior2.x == 2f)
            {
                if (WOStationaryPositionCurrent.x == -2f)
                {
                    newJumpRampMoreXPosition = 0;
                    JumpRampMoreMovementWhenValid(newZPosition);
                }

                else if (WOStationaryPositionCurrent.x == 0f)
                {
                    newJumpRampMoreXPosition = -2;
                    JumpRampMoreMovementWhenValid(newZPosition);
                }

                else if (WOStationaryPositionCurrent.x == 2f)
                {
                    randomJumpRampMore = Random.Range(1, 3);

                    if (randomJumpRampMore == 1)
                    {
                        newJumpRampMoreXPosition = -2;
                    }

                    else
                    {
                        newJumpRampMoreXPosition = 0;
                    }

                    JumpRampMoreMovementWhenValid(newZPosition);
                }

            }
           
        }
    }

    /// <summary>
    /// Moves the oldest extra ramp to the chosen lane and stores this Z, which later calls compare
    /// against their 9 unit gap.
    /// </summary>
    private void JumpRampMoreMovementWhenValid(float newZPosition)
    {
        // The ramp sits 4.25 units before the row's Z at height 0.2; for example, row Z 40 puts it
        // at Z 35.75.
        jumpRampMoreArray[jumpRampMoreArrayCounter].transform.position = new Vector3(newJumpRampMoreXPosition, 0.2f, newZPosition - 4.25f);

        // The stored Z is the row's Z, not the ramp's shifted Z, so the 9 unit gap is measured
        // between rows.
        priorJumpRampMoreZPosition = newZPosition;

        jumpRampMoreArrayCounter++;
        if (jumpRampMoreArrayCounter >= jumpRampMoreArrayLength)
        {
            jumpRampMoreArrayCounter = 0;
        }
    }

    /// <summary>
    /// Places a lane x=4 object for a row, but only while floorObjectsArrayCounter is 0, 2, 4, 6 or
    /// 8, so at most every other floor slot in that range gets a try.
    /// </summary>
    private void Lane6WOMovement(float newZPosition)
    {
        if(floorObjectsArrayCounter == 0 || floorObjectsArrayCounter == 2 || floorObjectsArrayCounter == 4 || floorObjectsArrayCounter == 6 || floorObjectsArrayCounter == 8)
        {
            // The bands and bounds are the same as for the lane-0 roll: the bound drops from 20 to
            // 12 as Z passes 30, 150, 270 and so on in steps of 120, and keeps its earlier value
            // outside Z 30 to 1080.
            if (newZPosition >= 30f && newZPosition < 120f)
            {
                WOMovingSpawnLane6Probability = 20;
            }

            else if (newZPosition >= 120f && newZPosition < 240f)
            {
                WOMovingSpawnLane6Probability = 19;
            }

            else if (newZPosition >= 240f && newZPosition < 360f)
            {
                WOMovingSpawnLane6Probability = 18;
            }

            else if (newZPosition >= 360f && newZPosition < 480f)
            {
                WOMovingSpawnLane6Probability = 17;
            }

            else if (newZPosition >= 480f && newZPosition < 600f)
            {
                WOMovingSpawnLane6Probability = 16;
            }

            else if (newZPosition >= 600f && newZPosition < 720f)
            {
                WOMovingSpawnLane6Probability = 15;
            }

            else if (newZPosition >= 720f && newZPosition < 840f)
            {
                WOMovingSpawnLane6Probability = 14;
            }

            else if (newZPosition >= 840f && newZPosition < 960f)
            {
                WOMovingSpawnLane6Probability = 13;
            }

            else if (newZPosition >= 960f && newZPosition < 1080f)
            {
                WOMovingSpawnLane6Probability = 12;
            }
            WOMovingSpawnLane6RNG = Random.Range(1, WOMovingSpawnLane6Probability);

            // Values 1 to 6 spawn, out of 1 to bound - 1: at Z 50 that is 6 of 19 rolls, at Z 1000
            // it is 6 of 11.
            if (WOMovingSpawnLane6RNG == 1 || WOMovingSpawnLane6RNG == 2 || WOMovingSpawnLane6RNG == 3 || WOMovingSpawnLane6RNG == 4 || WOMovingSpawnLane6RNG == 5 || WOMovingSpawnLane6RNG == 6)
            {
                lane6WONewPosition = new Vector3(4f, lane6WO1YPosition, newZPosition);
                // The object is activated here, then set up as in the lane-0 case but with 270
                // degrees of yaw, and its counter wraps at lane6WO1ArrayLength.
                lane6WO1Array[lane6WO1Counter].SetActive(true);
                lane6WO1ArrayMC[lane6WO1Counter].enabled = false;
                lane6WO1ArrayCC[lane6WO1Counter].enabled = true;
                lane6WO1Array[lane6WO1Counter].transform.rotation = Quaternion.Euler(0f, 270f, 0f);
                lane6WO1ArrayRB[lane6WO1Counter].isKinematic = false;
                lane6WO1ArrayRB[lane6WO1Counter].freezeRotation = true;

                lane6WO1Array[lane6WO1Counter].transform.position = lane6WONewPosition;

                lane6WO1Counter++;
                if (lane6WO1Counter >= lane6WO1ArrayLength)
                {
                    lane6WO1Counter = 0;
                }

            }
        }
              
    }

    private void JumpRampEvaluate()
    {
        // Only jumpRamp1's Z is checked; once it drops more than 3 units behind the player's Z
        // minus floorOffset, all three ramps move. For example, player Z 100 and floorOffset 10
        // give a limit of 93, so a ramp at 92 moves.
        if (jumpRamp1.transform.position.z < player.transform.position.z - floorOffset + 3f)
        {
            JumpRampMovement();
        }
    }

    /// <summary>
    /// The three ramps all move by floorForwardBuffer and keep their own Z, so their spacing along
    /// Z holds, while X is reset to -2, 0 and 2 at height 0.2.
    /// </summary>
    private void JumpRampMovement()
    {
        //ORIGINAL FORWARD STRAIGHT JUMP RAMP MOVEMENT
        jumpRamp1.transform.position = new Vector3(-2, 0.2f, jumpRamp1.transform.position.z + floorForwardBuffer);
        jumpRamp2.transform.position = new Vector3(0, 0.2f, jumpRamp2.transform.position.z + floorForwardBuffer);
        jumpRamp3.transform.position = new Vector3(2, 0.2f, jumpRamp3.transform.position.z + floorForwardBuffer);
    }

    /// <summary>
    /// The two reverse ramps at x -1 and 1 move forward by floorForwardBuffer with no position
    /// check here, so the caller decides when they move.
    /// </summary>
    private void JumpRampReverseMovement()
    {
       jumpRampReverse1.transform.position = new Vector3(-1, 0.2f, jumpRampReverse1.transform.position.z + floorForwardBuffer);
       jumpRampReverse2.transform.position = new Vector3(1, 0.2f, jumpRampReverse2.transform.position.z + floorForwardBuffer);
    }

    /// <summary>
    /// Moves the oldest building from one of two left-side pools, picked by a coin flip, to x=-5,
    /// y=1.9 at the given Z.
    /// </summary>
    private void MoveBuildings(int newBuildingZPosition)
    {

        randomNumLeftSide = Random.Range(1, 3);

        switch (randomNumLeftSide)
        {
            case 1:
                leftSide_1_ObjectsArray[leftSide_1_ObjectsArrayCounter].transform.position = new Vector3(-5f, 1.9f, newBuildingZPosition);
                leftSide_1_ObjectsArrayCounter++;
                break;
            case 2:
                leftSide_2_ObjectsArray[leftSide_2_ObjectsArrayCounter].transform.position = new Vector3(-5f, 1.9f, newBuildingZPosition);
                leftSide_2_ObjectsArrayCounter++;
                break;
        }

        // Both counters are checked after the switch, though only one changed, and both wrap at
        // leftSideObjectsArrayLengthInt, so each pool needs at least that many entries.
        if (leftSide_1_ObjectsArrayCounter >= leftSideObjectsArrayLengthInt)
        {
            leftSide_1_ObjectsArrayCounter = 0;
        }

        if (leftSide_2_ObjectsArrayCounter >= leftSideObjectsArrayLengthInt)
        {
            leftSide_2_ObjectsArrayCounter = 0;
        }

    }

    /// <summary>
    /// Gives the named moving object an upward speed: the name picks lane 2 or 4, pool 1 to 3 and
    /// slot 0 to 4, and the Y velocity is set only while that slot's moving flag is true.
    /// </summary>
    public void AddYForceToWorldObjectMoving(string otherObjectParentName)
        {
        // All six lift speeds are set to 4.5 on every call, so any other value stored in these
        // fields is replaced before it is used below.
        jumpRampReverseYVelocityLane2WO1 = 4.5f;

        jumpRampReverseYVelocityLane2WO2 = 4.5f;

        jumpRampReverseYVelocityLane2WO3 = 4.5f;

        jumpRampReverseYVelocityLane4WO1 = 4.5f;

        jumpRampReverseYVelocityLane4WO2 = 4.5f;

        jumpRampReverseYVelocityLane4WO3 = 4.5f;

        // Each case keeps the body's X and Z velocity and replaces only Y; a name not listed, such
        // as "AirplanePH" or a slot past 4, changes nothing.
        switch (otherObjectParentName)
        {
            case "lane2WO1PH_0":
                // Once setMovingObjectToNotMoving has cleared this slot, the check fails and the
                // object is no longer lifted.
                if (lane2WO1MovingArray[0] == true)
                {
                    lane2WO1ArrayRB[0].velocity = new Vector3(lane2WO1ArrayRB[0].velocity.x, jumpRampReverseYVelocityLane2WO1, lane2WO1ArrayRB[0].velocity.z);
                }

                break;
            case "lane2WO1PH_1":
                if (lane2WO1MovingArray[1] == true)
                {
                    lane2WO1ArrayRB[1].velocity = new Vector3(lane2WO1ArrayRB[1].velocity.x, jumpRampReverseYVelocityLane2WO1, lane2WO1ArrayRB[1].velocity.z);
                }

                break;
            case "lane2WO1PH_2":
                if (lane2WO1MovingArray[2] == true)
                {
                    lane2WO1ArrayRB[2].velocity = new Vector3(lane2WO1ArrayRB[2].velocity.x, jumpRampReverseYVelocityLane2WO1, lane2WO1ArrayRB[2].velocity.z);
                }

                break;
            case "lane2WO1PH_3":
                if (lane2WO1MovingArray[3] == true)
                {
                    lane2WO1ArrayRB[3].velocity = new Vector3(lane2WO1ArrayRB[3].velocity.x, jumpRampReverseYVelocityLane2WO1, lane2WO1ArrayRB[3].velocity.z);
                }

                break;
            case "lane2WO1PH_4":
                if (lane2WO1MovingArray[4] == true)
                {
                    lane2WO1ArrayRB[4].velocity = new Vector3(lane2WO1ArrayRB[4].velocity.x, jumpRampReverseYVelocityLane2WO1, lane2WO1ArrayRB[4].velocity.z);
                }

                break;
            case "lane2WO2PH_0":
                if (lane2WO2MovingArray[0] == true)
                {
                    lane2WO2ArrayRB[0].velocity = new Vector3(lane2WO2ArrayRB[0].velocity.x, jumpRampReverseYVelocityLane2WO2, lane2WO2ArrayRB[0].velocity.z);
                }

                break;
            case "lane2WO2PH_1":
                if (lane2WO2MovingArray[1] == true)
                {
                    lane2WO2ArrayRB[1].velocity = new Vector3(lane2WO2ArrayRB[1].velocity.x, jumpRampReverseYVelocityLane2WO2, lane2WO2ArrayRB[1].velocity.z);
                }

                break;
            case "lane2WO2PH_2":
                if (lane2WO2MovingArray[2] == true)
                {
                    lane2WO2ArrayRB[2].velocity = new Vector3(lane2WO2ArrayRB[2].velocity.x, jumpRampReverseYVelocityLane2WO2, lane2WO2ArrayRB[2].velocity.z);
                }

                break;
            case "lane2WO2PH_3":
                if (lane2WO2MovingArray[3] == true)
                {
                    lane2WO2ArrayRB[3].velocity = new Vector3(lane2WO2ArrayRB[3].velocity.x, jumpRampReverseYVelocityLane2WO2, lane2WO2ArrayRB[3].velocity.z);
                }

                break;
            case "lane2WO2PH_4":
                if (lane2WO2MovingArray[4] == true)
                {
                    lane2WO2ArrayRB[4].velocity = new Vector3(lane2WO2ArrayRB[4].velocity.x, jumpRampReverseYVelocityLane2WO2, lane2WO2ArrayRB[4].velocity.z);
                }
                break;
            case "lane2WO3PH_0":
                if (lane2WO3MovingArray[0] == true)
                {
                    lane2WO3ArrayRB[0].velocity = new Vector3(lane2WO3ArrayRB[0].velocity.x, jumpRampReverseYVelocityLane2WO3, lane2WO3ArrayRB[0].velocity.z);
                }

                break;
            case "lane2WO3PH_1":
                if (lane2WO3MovingArray[1] == true)
                {
                    lane2WO3ArrayRB[1].velocity = new Vector3(lane2WO3ArrayRB[1].velocity.x, jumpRampReverseYVelocityLane2WO3, lane2WO3ArrayRB[1].velocity.z);
                }

                break;
            case "lane2WO3PH_2":
                if (lane2WO3MovingArray[2] == true)
                {
                    lane2WO3ArrayRB[2].velocity = new Vector3(lane2WO3ArrayRB[2].velocity.x, jumpRampReverseYVelocityLane2WO3, lane2WO3ArrayRB[2].velocity.z);
                }

                break;
            case "lane2WO3PH_3":
                if (lane2WO3MovingArray[3] == true)
                {
                    lane2WO3ArrayRB[3].velocity = new Vector3(lane2WO3ArrayRB[3].velocity.x, jumpRampReverseYVelocityLane2WO3, lane2WO3ArrayRB[3].velocity.z);
                }

                break;
            case "lane2WO3PH_4":
                if (lane2WO3MovingArray[4] == true)
                {
                    lane2WO3ArrayRB[4].velocity = new Vector3(lane2WO3ArrayRB[4].velocity.x, jumpRampReverseYVelocityLane2WO3, lane2WO3ArrayRB[4].velocity.z);
                }
                break;

            case "lane4WO1PH_0":
                if (lane4WO1MovingArray[0] == true)
                {
                    lane4WO1ArrayRB[0].velocity = new Vector3(lane4WO1ArrayRB[0].velocity.x, jumpRampReverseYVelocityLane4WO1, lane4WO1ArrayRB[0].velocity.z);
                }

                break;
            case "lane4WO1PH_1":
                if (lane4WO1MovingArray[1] == true)
                {
                    lane4WO1ArrayRB[1].velocity = new Vector3(lane4WO1ArrayRB[1].velocity.x, jumpRampReverseYVelocityLane4WO1, lane4WO1ArrayRB[1].velocity.z);
                }

                break;
            case "lane4WO1PH_2":
                if (lane4WO1MovingArray[2] == true)
                {
                    lane4WO1ArrayRB[2].velocity = new Vector3(lane4WO1ArrayRB[2].velocity.x, jumpRampReverseYVelocityLane4WO1, lane4WO1ArrayRB[2].velocity.z);
                }

                break;
            case "lane4WO1PH_3":
                if (lane4WO1MovingArray[3] == true)
                {
                    lane4WO1ArrayRB[3].velocity = new Vector3(lane4WO1ArrayRB[3].velocity.x, jumpRampReverseYVelocityLane4WO1, lane4WO1ArrayRB[3].velocity.z);
                }

                break;
            case "lane4WO1PH_4":
                if (lane4WO1MovingArray[4] == true)
                {
                    lane4WO1ArrayRB[4].velocity = new Vector3(lane4WO1ArrayRB[4].velocity.x, jumpRampReverseYVelocityLane4WO1, lane4WO1ArrayRB[4].velocity.z);
                }

                break;
            case "lane4WO2PH_0":
                if (lane4WO2MovingArray[0] == true)
                {
                    lane4WO2ArrayRB[0].velocity = new Vector3(lane4WO2ArrayRB[0].velocity.x, jumpRampReverseYVelocityLane4WO2, lane4WO2ArrayRB[0].velocity.z);
                }

                break;
            case "lane4WO2PH_1":
                if (lane4WO2MovingArray[1] == true)
                {
                    lane4WO2ArrayRB[1].velocity = new Vector3(lane4WO2ArrayRB[1].velocity.x, jumpRampReverseYVelocityLane4WO2, lane4WO2ArrayRB[1].velocity.z);
                }

                break;
            case "lane4WO2PH_2":
                if (lane4WO2MovingArray[2] == true)
                {
                    lane4WO2ArrayRB[2].velocity = new Vector3(lane4WO2ArrayRB[2].velocity.x, jumpRampReverseYVelocityLane4WO2, lane4WO2ArrayRB[2].velocity.z);
                }

                break;
            case "lane4WO2PH_3":
                if (lane4WO2MovingArray[3] == true)
                {
                    lane4WO2ArrayRB[3].velocity = new Vector3(lane4WO2ArrayRB[3].velocity.x, jumpRampReverseYVelocityLane4WO2, lane4WO2ArrayRB[3].velocity.z);
                }
                break;

            case "lane4WO2PH_4":
                if (lane4WO2MovingArray[4] == true)
                {
                    lane4WO2ArrayRB[4].velocity = new Vector3(lane4WO2ArrayRB[4].velocity.x, jumpRampReverseYVelocityLane4WO2, lane4WO2ArrayRB[4].velocity.z);
                }

                break;
            case "lane4WO3PH_0":
                if (lane4WO3MovingArray[0] == true)
                {
                    lane4WO3ArrayRB[0].velocity = new Vector3(lane4WO3ArrayRB[0].velocity.x, jumpRampReverseYVelocityLane4WO3, lane4WO3ArrayRB[0].velocity.z);
                }

                break;
            case "lane4WO3PH_1":
                if (lane4WO3MovingArray[1] == true)
                {
                    lane4WO3ArrayRB[1].velocity = new Vector3(lane4WO3ArrayRB[1].velocity.x, jumpRampReverseYVelocityLane4WO3, lane4WO3ArrayRB[1].velocity.z);
                }

                break;
            case "lane4WO3PH_2":
                if (lane4WO3MovingArray[2] == true)
                {
                    lane4WO3ArrayRB[2].velocity = new Vector3(lane4WO3ArrayRB[2].velocity.x, jumpRampReverseYVelocityLane4WO3, lane4WO3ArrayRB[2].velocity.z);
                }

                break;

            case "lane4WO3PH_3":
                if (lane4WO3MovingArray[3] == true)
                {
                    lane4WO3ArrayRB[3].velocity = new Vector3(lane4WO3ArrayRB[3].velocity.x, jumpRampReverseYVelocityLane4WO3, lane4WO3ArrayRB[3].velocity.z);
                }

                break;
            case "lane4WO3PH_4":
                if (lane4WO3MovingArray[4] == true)
                {
                    lane4WO3ArrayRB[4].velocity = new Vector3(lane4WO3ArrayRB[4].velocity.x, jumpRampReverseYVelocityLane4WO3, lane4WO3ArrayRB[4].velocity.z);
                }

                break;
        }
    }

    /// <summary>
    /// Clears the moving flag for the named slot, using the same name scheme as
    /// AddYForceToWorldObjectMoving, plus "AirplanePH" for airplaneMoving; other names are ignored.
    /// </summary>
    public void setMovingObjectToNotMoving(string otherObjectParentName)
    {
        switch (otherObjectParentName)
        {
            case "AirplanePH":
                airplaneMoving = false;
                break;
            case "lane2WO1PH_0":
                lane2WO1MovingArray[0] = false;
                break;
            case "lane2WO1PH_1":
                lane2WO1MovingArray[1] = false;
                break;
            case "lane2WO1PH_2":
                lane2WO1MovingArray[2] = false;
                break;
            case "lane2WO1PH_3":
                lane2WO1MovingArray[3] = false;
                break;
            case "lane2WO1PH_4":
                lane2WO1MovingArray[4] = false;
                break;
            case "lane2WO2PH_0":
                lane2WO2MovingArray[0] = false;
                break;
            case "lane2WO2PH_1":
                lane2WO2MovingArray[1] = false;
                break;
            case "lane2WO2PH_2":
                lane2WO2MovingArray[2] = false;
                break;
            case "lane2WO2PH_3":
                lane2WO2MovingArray[3] = false;
                break;
            case "lane2WO2PH_4":
                lane2WO2MovingArray[4] = false;
                break;
            case "lane2WO3PH_0":
                lane2WO3MovingArray[0] = false;
                break;
            case "lane2WO3PH_1":
                lane2WO3MovingArray[1] = false;
                break;
            case "lane2WO3PH_2":
                lane2WO3MovingArray[2] = false;
                break;
            case "lane2WO3PH_3":
                lane2WO3MovingArray[3] = false;
                break;
            case "lane2WO3PH_4":
                lane2WO3MovingArray[4] = false;
                break;

            case "lane4WO1PH_0":
                lane4WO1MovingArray[0] = false;
                break;
            case "lane4WO1PH_1":
                lane4WO1MovingArray[1] = false;
                break;
            case "lane4WO1PH_2":
                lane4WO1MovingArray[2] = false;
                break;
            case "lane4WO1PH_3":
                lane4WO1MovingArray[3] = false;
                break;
            case "lane4WO1PH_4":
                lane4WO1MovingArray[4] = false;
                break;
            case "lane4WO2PH_0":
                lane4WO2MovingArray[0] = false;
                break;
            case "lane4WO2PH_1":
                lane4WO2MovingArray[1] = false;
                break;
            case "lane4WO2PH_2":
                lane4WO2MovingArray[2] = false;
                break;
            case "lane4WO2PH_3":
                lane4WO2MovingArray[3] = false;
                break;
            case "lane4WO2PH_4":
                lane4WO2MovingArray[4] = false;
                break;
            case "lane4WO3PH_0":
                lane4WO3MovingArray[0] = false;
                break;
            case "lane4WO3PH_1":
                lane4WO3MovingArray[1] = false;
                break;
            case "lane4WO3PH_2":
                lane4WO3MovingArray[2] = false;
                break;
            case "lane4WO3PH_3":
                lane4WO3MovingArray[3] = false;
                break;
            case "lane4WO3PH_4":
                lane4WO3MovingArray[4] = false;
                break;
        }
    }

    /// <summary>
    /// Has no parameters, so it can be scheduled by name with Invoke, which cancelPlayerAudio
    /// relies on.
    /// </summary>
    public void playerAudioPlay()
    {
        playerAudio.Play();
    }

    public void cancelPlayerAudio()
    {
        // CancelInvoke only drops pending scheduled calls of playerAudioPlay on this component; a
        // sound that is already playing goes on, and the string must match the method name or
        // nothing is cancelled.
        CancelInvoke("playerAudioPlay");
    }

   
}
