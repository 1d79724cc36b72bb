/*
 * Classifies a fling between two motion events as a left, right, up or down swipe and raises the
 * matching event. OnSwipe takes the same arguments as a fling callback and returns whether a swipe
 * was recognised.
 */
using Android.Widget;
using Android.Views;
using System;


namespace ValvaRex
{
    public class SwipeManager
    {

        public event SwipeEventHandler SwipeLeft;
        public event SwipeEventHandler SwipeRight;
        public event SwipeEventHandler SwipeTop;
        public event SwipeEventHandler SwipeDown;

        /// <summary>
        /// Thresholds: each axis may cover at most 650, and the chosen axis needs more than 100 of
        /// both distance and speed.
        /// </summary>
        private int swipe_Min_Distance = 100;
        private int swipe_Max_Distance = 650;
        private int swipe_Min_Velocity = 100;

        public SwipeManager()
        {

        }

        public bool OnSwipe(MotionEvent e1, MotionEvent e2, float velocityX, float velocityY)
        {
            //Horizontal distance covered
            float distanceX = Math.Abs(e1.GetX() - e2.GetX());
            float distanceY = Math.Abs(e1.GetY() - e2.GetY());


            // A gesture too long on either axis is rejected outright, even if the other axis
            // qualifies.
            if (distanceX > swipe_Max_Distance || distanceY > swipe_Max_Distance)
            {
                return false;        //get out of here !!!!!
            }


            // Signs are dropped because direction comes from comparing the two positions below.
            velocityX = Math.Abs(velocityX);
            velocityY = Math.Abs(velocityY);
            bool result = false;

            // X velocity enough && X distance enough ?
            if (velocityX > swipe_Min_Velocity && distanceX > swipe_Min_Distance)
            {

                // Horizontal is tested first, so a diagonal that passes both tests raises only a
                // left or right event. For example, moving from (500,300) to (300,350) at x-speed
                // 800 raises SwipeLeft.
                if (e1.GetX() > e2.GetX()) //right to left
                {

                    if (SwipeLeft != null)
                    {
                        // Handlers receive a null sender and null arguments; true is returned even
                        // when nobody is subscribed.
                        SwipeLeft(null, null);
                    }

                }
                else
                {

                    if (SwipeRight != null)
                    {
                        SwipeRight(null, null);
                    }
                }

                result = true;

            }
            // same for Y
            else if (velocityY > swipe_Min_Velocity && distanceY > swipe_Min_Distance)
            {

                if (e1.GetY() > e2.GetY()) //bottom to top
                {
                    if (SwipeTop != null)
                    {
                        SwipeTop(null, null);
                    }


                }
                else
                {

                    if (SwipeDown != null)
                    {
                        SwipeDown(null, null);
                    }


                }

                result = true;

            }

            return result;

        }





    }
}
