/*
 * Plain data for one dialogue step: the line, a picture name and number for each side, and the
 * name of the next node.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace XBOX_Platforming_Test
{
    public class ConversationNode
    {
        public String RPic;
        public int RNum;

        public String LPic;
        public int LNum;

        public String dialogLine;

        public String nextNode;

        public ConversationNode()
        {


        }

    }
}
