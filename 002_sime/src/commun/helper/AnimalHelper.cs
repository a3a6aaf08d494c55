/*
 * Computes an integer icon key for an animal by adding three parts: a base value picked by the
 * species code, an offset for sex, and an extra 1 when the animal is dead.
 */
using System;
using sime.commun.business;

namespace sime.commun.helper
{
    public static class AnimalHelper
    {
        public static int getIconAnimal(Espece espece, String sexe, bool vivant)
        {
            int imageKey = 0;
            // An unknown code leaves the base at 0, so its keys stay in 0–5, below every listed
            // base. Several codes share a base: "9", "10" and "12" all give 46, so the key does
            // not identify the species.
            switch (espece.Code)
            {
                case "3": imageKey = 52; break;
                case "9": imageKey = 46; break;
                case "6": imageKey = 68; break;
                case "1": imageKey = 34; break;
                case "27": imageKey = 77; break;
                case "10": imageKey = 46; break;
                case "25": imageKey = 58; break;
                case "12": imageKey = 46; break;
                case "4": imageKey = 28; break;
                case "7": imageKey = 46; break;
                case "2": imageKey = 34; break;
                case "26": imageKey = 28; break;
                case "11": imageKey = 46; break;
                case "5": imageKey = 22; break;
                case "8": imageKey = 46; break;
                case "13": imageKey = 28; break;
                case "15": imageKey = 40; break;
                case "14": imageKey = 28; break;
            }

            if (sexe == "F")
            {
                imageKey = imageKey + 0;
            }
            else if (sexe == "M")
            {
                imageKey = imageKey + 2;
            }
            else
            {
                // Any sex other than "F" or "M", null included, takes this +4 branch.
                imageKey = imageKey + 4;
            }

            if (!vivant)
            {
                // Example: code "3", sex "M", dead gives 52 + 2 + 1 = 55.
                imageKey = imageKey + 1;
            }

            return imageKey;
        }
    }
}
