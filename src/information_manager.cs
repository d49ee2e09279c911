/*
 * Shows one of 26 animals at a time: a name, colour, size, weight and description in UI Text
 * fields, plus the matching 3D model from the Models array. back and next step the shared index
 * currentAnimal and then dispatch on it to one display method per animal. Each display method
 * hides every model, fills the five texts, switches on the four info containers and starts
 * ShowModel, which later switches on Models[currentAnimal]. Update keeps the index within 0 to 25
 * and shows the alligator once at startup, so the Models array must be ordered to match the
 * dispatch indexes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class information_manager : MonoBehaviour {
    /// <summary>
    /// Targets for the five written fields. Every display method overwrites all five, so no text
    /// from the previously shown animal survives a switch.
    /// </summary>
    public Text Animal_name_description;
    public Text Colour_description;
    public Text Size_description;
    public Text Weight_description;
    public Text Description_description;
    /// <summary>
    /// Containers that every display method switches on. Nothing in this class switches them off,
    /// so once any animal has been shown they stay visible.
    /// </summary>
    public GameObject Colour;
    public GameObject Size;
    public GameObject Weight;
    public GameObject Description;
    /// <summary>
    /// Needs at least 26 entries, ordered to match the indexes back and next dispatch on, from 0
    /// for ALLigator to 25 for Zebra. A shorter array throws IndexOutOfRangeException in the hiding
    /// loop, and entries past index 25 are never hidden.
    /// </summary>
    public GameObject [] Models;
    /// <summary>
    /// Loop counter shared by all display methods. Each method resets it to 0 before its loop and
    /// leaves it at 26, so its value between calls means nothing.
    /// </summary>
    int modelIndex;
    /// <summary>
    /// Index of the animal on screen, meant to stay within 0 to 25. back and next change it before
    /// dispatching, Update clamps it back into range, and ShowModel reads it to pick the model to
    /// switch on.
    /// </summary>
    public int currentAnimal;
    /// <summary>
    /// Lets Update trigger the alligator only once. After that, reaching index 0 through Update
    /// alone shows nothing new.
    /// </summary>
    bool firstShow;
    // Use this for initialization
    void Start () {
        // Starts below the valid range. On the first Update it is clamped to 0, and because
        // firstShow is still true that frame calls ALLigator.
        currentAnimal = -1;
        firstShow = true;
    }
	
	// Update is called once per frame
	void Update () {

        // Runs every frame, after back or next may have pushed the index to -1 or 26. Those values
        // match no branch in back or next, so the last animal stays on screen and the index is
        // pulled back in range here.
        if (currentAnimal < 0)
        {
            currentAnimal =0;
        }
        if (currentAnimal>25)
        {
            currentAnimal = 25;
        }
        // Only the first time the index is 0 while firstShow is set does the alligator get built.
        // firstShow is cleared right after, so later frames at index 0 don't rebuild the display
        // every frame.
        if (currentAnimal==0 && firstShow)
        {
            ALLigator();
            firstShow = false;

        }
        
    }
    /// <summary>
    /// Moves one animal earlier. At 3 the index becomes 2 and Camel runs. At 0 it becomes -1,
    /// nothing is dispatched, the alligator stays shown, and the next Update resets the index to 0.
    /// </summary>
    public void back()
    {
        currentAnimal = currentAnimal -1;
        // The tests are separate ifs, but each checks a distinct value and no display method moves
        // the index to another value, so at most one branch runs per call.
        if (currentAnimal == 0)
        {
            ALLigator();
        }
        if (currentAnimal == 1)
        {
            Bat();
        }
        if (currentAnimal == 2)
        {
            Camel();
        }
        if (currentAnimal == 3)
        {
            Dog();
        }
        if (currentAnimal ==4)
        {
            Elephant();
        }
        if (currentAnimal == 5)
        {
            Flamingo();
        }
        if (currentAnimal == 6)
        {
            Giraffe();
        }
        if (currentAnimal == 7)
        {
            Horse();
        }
        if (currentAnimal == 8)
        {
            Impala();
        }
        if (currentAnimal == 9)
        {
            JellyFish();
        }
        if (currentAnimal == 10)
        {
            Kangroo();
        }
        if (currentAnimal == 11)
        {
            Lion();
        }
        if (currentAnimal == 12)
        {
            Monkey();
        }
        if (currentAnimal == 13)
        {
            Narwal();
        }
        if (currentAnimal == 14)
        {
            Owl();
        }
        if (currentAnimal == 15)
        {
            Panda();
        }
        if (currentAnimal == 16)
        {
            Quail();
        }
        if (currentAnimal == 17)
        {
            Rhinoceros();
        }
        if (currentAnimal == 18)
        {
            Spider();
        }
        if (currentAnimal == 19)
        {
            Tyrannosaurus();
        }
        if (currentAnimal == 20)
        {
            Urial();
        }
        if (currentAnimal == 21)
        {
            Vulture();
        }
        if (currentAnimal == 22)
        {
            Whale();
        }
        if (currentAnimal == 23)
        {
            Xray_Fish();
        }
        if (currentAnimal == 24)
        {
            Yak();
        }
        if (currentAnimal == 25)
        {
            Zebra();
        }

    }
    /// <summary>
    /// Moves one animal later. At 3 the index becomes 4, Elephant runs, and ShowModel then switches
    /// on Models[4]. At 25 it becomes 26, nothing matches, Zebra stays shown, and Update clamps the
    /// index back to 25.
    /// </summary>
    public void next()
    {
        currentAnimal = currentAnimal + 1;
        // Index 0 is reached here only from -1, the value Start leaves if next is pressed before
        // the first Update has clamped it.
        if (currentAnimal == 0)
        {
            ALLigator();
        }
        if (currentAnimal == 1)
        {
            Bat();
        }
        if (currentAnimal == 2)
        {
            Camel();
        }
        if (currentAnimal == 3)
        {
            Dog();
        }
        if (currentAnimal == 4)
        {
            Elephant();
        }
        if (currentAnimal == 5)
        {
            Flamingo();
        }
        if (currentAnimal == 6)
        {
            Giraffe();
        }
        if (currentAnimal == 7)
        {
            Horse();
        }
        if (currentAnimal == 8)
        {
            Impala();
        }
        if (currentAnimal == 9)
        {
            JellyFish();
        }
        if (currentAnimal == 10)
        {
            Kangroo();
        }
        if (currentAnimal == 11)
        {
            Lion();
        }
        if (currentAnimal == 12)
        {
            Monkey();
        }
        if (currentAnimal == 13)
        {
            Narwal();
        }
        if (currentAnimal == 14)
        {
            Owl();
        }
        if (currentAnimal == 15)
        {
            Panda();
        }
        if (currentAnimal == 16)
        {
            Quail();
        }
        if (currentAnimal == 17)
        {
            Rhinoceros();
        }
        if (currentAnimal == 18)
        {
            Spider();
        }
        if (currentAnimal == 19)
        {
            Tyrannosaurus();
        }
        if (currentAnimal == 20)
        {
            Urial();
        }
        if (currentAnimal == 21)
        {
            Vulture();
        }
        if (currentAnimal == 22)
        {
            Whale();
        }
        if (currentAnimal == 23)
        {
            Xray_Fish();
        }
        if (currentAnimal == 24)
        {
            Yak();
        }
        if (currentAnimal == 25)
        {
            Zebra();
        }


    }

    /// <summary>
    /// Unlike every other display method, this sets currentAnimal itself. That lets Update call it
    /// without going through back or next, and it makes ShowModel switch on Models[0].
    /// </summary>
    public void ALLigator()
    {
        currentAnimal = 0;
        modelIndex = 0;
        // Each display method switches off all 26 models first, so only the one ShowModel switches
        // on stays visible.
        while (modelIndex < 26)
        {
            Models[modelIndex].gameObject.SetActive(false);
            modelIndex++;
        }

        Colour.SetActive(true);
        Size.SetActive(true);
        Weight.SetActive(true);
        Description.SetActive(true);
        Animal_name_description.text = "Alligator";
        Colour_description.text = "Greenish Brown";
        Size_description.text = "Up to 457 cm Long";
        Weight_description.text = "400-500 Kg";
        // The leading spaces are part of the string and appear before the description text, here
        // and in every other display method.
        Description_description.text =
            "                 Alligators live in freshwater environments, such as ponds, marshes, wetlands, rivers, lakes, and swamps, as well as in brackish environments";

        // The model is switched on by the coroutine, not here. It activates Models[currentAnimal]
        // as that index stands when the coroutine resumes.
        StartCoroutine(ShowModel());
    }
    /// <summary>
    /// Leaves currentAnimal as the caller set it, which is 1 when reached through back or next, so
    /// Models[1] is shown. If it is called with another index, these texts appear beside that
    /// index's model.
    /// </summary>
    public void Bat()
    {
        modelIndex = 0;
        while (modelIndex < 26)
        {
            Models[modelIndex].gameObject.SetActive(false);
            modelIndex++;
        }

        Colour.SetActive(true);
        Size.SetActive(true);
        Weight.SetActive(true);
        Description.SetActive(true);
        Animal_name_description.text = "Bat";
        Colour_description.text = "Black or Brown";
        Size_description.text = "Up to 170 cm";
        Weight_description.text = "up to 1.6 Kg";
        Description_description.text =
            "                 These species are found throughout Central and South America, as well as in Mexico and on the island of Trinidad. A single bat can live over 20 years, but bat population growth is limited by the slow birth rate.";
        StartCoroutine(ShowModel());
    }
    /// <summary>
    /// Index 4 in back and next, although it sits after Bat in the file. Only the dispatch index
    /// decides which model is shown, not where a method is written.
    /// </summary>
    public void Elephant()
    {
        modelIndex = 0;
        while (modelIndex < 26)
        {
            Models[modelIndex].gameObject.SetActive(false);
            modelIndex++;
        }

        Colour.SetActive(true);
        Size.SetActive(true);
        Weight.SetActive(true);
        Description.SetActive(true);
        Animal_name_description.text = "Elephant";
        Colour_description.text = "Grayish black";
        Size_description.text = "Height : 270 cm";
        Weight_description.text = "5,400 - 6,000 Kg";
        Description_description.text =
            "                 Elephants are herbivorous and can be found in different habitats including savannahs, forests, deserts, and marshes. They prefer to stay near water. ";
        StartCoroutine(ShowModel());
    }
    /// <summary>
    /// Index 25, the upper bound Update clamps to. next from here goes to 26, dispatches nothing
    /// and leaves Zebra on screen.
    /// </summary>
    public void Zebra()
    {
        modelIndex = 0;
        while (modelIndex < 26)
        {
            Models[modelIndex].gameObject.SetActive(false);
            modelIndex++;
        }

        Colour.SetActive(true);
        Size.SetActive(true);
        Weight.SetActive(true);
        Description.SetActive(true);
        Animal_name_description.text = "Zebra";
        Colour_description.text = "Black - white stripes";
        Size_description.text = "Height : 107 - 152 cm";
        Weight_description.text = "450 Kg";
        Description_description.text =
            "                 They usually live in treeless grasslands and savanna woodlands and are absent from deserts, rainforests, and wetlands";
        StartCoroutine(ShowModel());
    }
    /// <summary>
    /// Index 2. The spaces around the colour value are displayed exactly as written.
    /// </summary>
    public void Camel()
    {
        modelIndex = 0;
        while (modelIndex < 26)
        {
            Models[modelIndex].gameObject.SetActive(false);
            modelIndex++;
        }

        Colour.SetActive(true);
        Size.SetActive(true);
        Weight.SetActive(true);
        Description.SetActive(true);
        Animal_name_description.text = "Camel";
        Colour_description.text = " Brown ";
        Size_description.text = "Height : Up to 213 cm";
        Weight_description.text = "400 - 600 Kg";
        Description_description.text =
            "                 Camels have adaptations that help them live in deserts. They have a thick coat of hair that protects them from the sun. They have wide, soft feet, so they can walk a long time in the hot sand";
        StartCoroutine(ShowModel());
    }
    /// <summary>
    /// Index 3, reached by next from Camel or by back from Elephant.
    /// </summary>
    public void Dog()
    {
        modelIndex = 0;
        while (modelIndex < 26)
        {
            Models[modelIndex].gameObject.SetActive(false);
            modelIndex++;
        }

        Colour.SetActive(true);
        Size.SetActive(true);
        Weight.SetActive(true);
        Description.SetActive(true);
        Animal_name_description.text = "Dog";
        Colour_description.text = "Black , Brown , White ";
        Size_description.text = "Height : 6 - 110 cm";
        Weight_description.text = "16 kg - 67 kg ";
        Description_description.text =
            "                 Dogs typically live within households and are owned by people as pets";
        StartCoroutine(ShowModel());
    }
    /// <summary>
    /// Index 5. Its texts change at once, while its model appears only when ShowModel resumes after
    /// yielding.
    /// </summary>
    public void Flamingo()
    {
        modelIndex = 0;
        while (modelIndex < 26)
        {
            Models[modelIndex].gameObject.SetActive(false);
            modelIndex++;
        }

        Colour.SetActive(true);
        Size.SetActive(true);
        Weight.SetActive(true);
        Description.SetActive(true);
        Animal_name_description.text = "Flamingo";
        Colour_description.text = "Red , Pink , Orange";
        Size_description.text = "Height : 80 - 91 cm";
        Weight_description.text = " 2 - 4 Kg";
        Description_description.text =
            "                 They usually found in South America , Africa & Middle East";
        StartCoroutine(ShowModel());
    }
    /// <summary>
    /// Index 6, between Flamingo at 5 and Horse at 7 in the back and next order.
    /// </summary>
    public void Giraffe()
    {
        modelIndex = 0;
        while (modelIndex < 26)
        {
            Models[modelIndex].gameObject.SetActive(false);
            modelIndex++;
        }

        Colour.SetActive(true);
        Size.SetActive(true);
        Weight.SetActive(true);
        Description.SetActive(true);
        Animal_name_description.text = "Giraffe";
        Colour_description.text = "Shades of Cream and Brown ";
        Size_description.text = "Height : 500 - 600 cm";
        Weight_description.text = " 830 - 1200 Kg";
        Description_description.text =
            "                 They are the tallest mammals and usually found in Savanna , Grassland & Woodland";
        StartCoroutine(ShowModel());
    }
    /// <summary>
    /// Index 7. The leading space in the weight string is part of the displayed text, as it is in
    /// several methods here.
    /// </summary>
    public void Horse()
    {
        modelIndex = 0;
        while (modelIndex < 26)
        {
            Models[modelIndex].gameObject.SetActive(false);
            modelIndex++;
        }

        Colour.SetActive(true);
        Size.SetActive(true);
        Weight.SetActive(true);
        Description.SetActive(true);
        Animal_name_description.text = "Horse";
        Colour_description.text = "Brown , White , Black ";
        Size_description.text = "Height : 140 - 180 cm";
        Weight_description.text = " 380 - 1000 Kg";
        Description_description.text =
            "                 The natural habitat of the horse is grassland and open forest. Some People use them for Transportation ";
        StartCoroutine(ShowModel());
    }
    /// <summary>
    /// Index 8. Models[8] is the model ShowModel switches on after this method's hiding loop has
    /// turned every model off.
    /// </summary>
    public void Impala()
    {
        modelIndex = 0;
        while (modelIndex < 26)
        {
            Models[modelIndex].gameObject.SetActive(false);
            modelIndex++;
        }

        Colour.SetActive(true);
        Size.SetActive(true);
        Weight.SetActive(true);
        Description.SetActive(true);
        Animal_name_description.text = "Impala";
        Colour_description.text = "Reddish-Brown";
        Size_description.text = "Height : 75 - 95 cm";
        Weight_description.text = " 40 - 75 Kg";
        Description_description.text =
            "                 Impalas are found at grassland and woodland edges, usually very close by water. ";
        StartCoroutine(ShowModel());
    }
    /// <summary>
    /// Index 9. The Size text has no Height or Length prefix, because each method writes its own
    /// label text with no shared format.
    /// </summary>
    public void JellyFish()
    {
        modelIndex = 0;
        while (modelIndex < 26)
        {
            Models[modelIndex].gameObject.SetActive(false);
            modelIndex++;
        }

        Colour.SetActive(true);
        Size.SetActive(true);
        Weight.SetActive(true);
        Description.SetActive(true);
        Animal_name_description.text = "JellyFish";
        Colour_description.text = "Transparent that they are nearly invisible";
        Size_description.text = "2 cm - 201 cm";
        Weight_description.text = " 6 kg";
        Description_description.text =
            "                 The jellyfish was alive before the dinosaurs walked the Earth. The jellyfish are highly adaptable and though they prefer deeper water, they can also live in shallow water ";
        StartCoroutine(ShowModel());
    }
    /// <summary>
    /// Index 10. The label shows the string written below, whose spelling differs from the method
    /// name.
    /// </summary>
    public void Kangroo()
    {
        modelIndex = 0;
        while (modelIndex < 26)
        {
            Models[modelIndex].gameObject.SetActive(false);
            modelIndex++;
        }

        Colour.SetActive(true);
        Size.SetActive(true);
        Weight.SetActive(true);
        Description.SetActive(true);
        Animal_name_description.text = "Kangaroo";
        Colour_description.text = "Dark Brown , Gray";
        Size_description.text = "Height : 200 cm";
        Weight_description.text = " 90 Kg";
        Description_description.text =
            "                 Kangaroos live in varied habitats, from forests and woodland areas to grassy plains and savannas. Kangaroos are grazing herbivores, which means their diet consists mainly of grasses. They can survive long periods without water. ";
        StartCoroutine(ShowModel());
    }
    /// <summary>
    /// Index 11. The description has no line breaks, so how it wraps depends on the Text
    /// component's own settings.
    /// </summary>
    public void Lion()
    {
        modelIndex = 0;
        while (modelIndex < 26)
        {
            Models[modelIndex].gameObject.SetActive(false);
            modelIndex++;
        }

        Colour.SetActive(true);
        Size.SetActive(true);
        Weight.SetActive(true);
        Description.SetActive(true);
        Animal_name_description.text = "Lion";
        Colour_description.text = "Tawny, Gold, Blonde, Brown";
        Size_description.text = "Height : 120 cm";
        Weight_description.text = " 130 - 190 Kg";
        Description_description.text =
            "                 Lions live in Angola, Botswana, Mozambique, Tanzania, the Central African Republic, South Sudan and other parts of sub-Saharan Africa. The hunting techniques of lions are more successful in long grass and thick bush. The will try to stalk the prey to within 20 meters using the cover they have available.  ";
        StartCoroutine(ShowModel());
    }
    /// <summary>
    /// Index 12, set by next from Lion at 11 or by back from Narwal at 13 before this method runs.
    /// </summary>
    public void Monkey()
    {
        modelIndex = 0;
        while (modelIndex < 26)
        {
            Models[modelIndex].gameObject.SetActive(false);
            modelIndex++;
        }

        Colour.SetActive(true);
        Size.SetActive(true);
        Weight.SetActive(true);
        Description.SetActive(true);
        Animal_name_description.text = "Monkey";
        Colour_description.text = "Brown , Gray & Black Shades";
        Size_description.text = "Height : 55 - 65 cm";
        Weight_description.text = " 19 - 37 Kg";
        Description_description.text =
            "                  Monkeys live in forests, grasslands, high plains, and mountain habitats. Many monkeys are arboreal (spending most of their lives in trees); others (like baboons and macaques) live mostly on the ground.  ";
        StartCoroutine(ShowModel());
    }
    /// <summary>
    /// Index 13, reached from Monkey by next or from Owl by back.
    /// </summary>
    public void Narwal()
    {
        modelIndex = 0;
        while (modelIndex < 26)
        {
            Models[modelIndex].gameObject.SetActive(false);
            modelIndex++;
        }

        Colour.SetActive(true);
        Size.SetActive(true);
        Weight.SetActive(true);
        Description.SetActive(true);
        Animal_name_description.text = "Narwal";
        Colour_description.text = "Blue Gray, Blue Black , Mottled Gray , White";
        Size_description.text = "Length : 510 cm ";
        Weight_description.text = " 940 Kg";
        Description_description.text =
            "                  Narwhals live in the icy waters of the Arctic seas. Narwhals winter in deep-water beneath ice pack in groups of 5-10 animals; in summer they migrate to shallow, ice-free summer grounds where they congregate in larger groups. They rarely stray far from ice.";
        StartCoroutine(ShowModel());
    }
    /// <summary>
    /// Index 14. The Size label here gives a length rather than a height, since each method writes
    /// its own prefix.
    /// </summary>
    public void Owl()
    {
        modelIndex = 0;
        while (modelIndex < 26)
        {
            Models[modelIndex].gameObject.SetActive(false);
            modelIndex++;
        }

        Colour.SetActive(true);
        Size.SetActive(true);
        Weight.SetActive(true);
        Description.SetActive(true);
        Animal_name_description.text = "Owl";
        Colour_description.text = "Black, White, Grey, Orange";
        Size_description.text = "Length : 58 - 71 cm ";
        Weight_description.text = " 2.7 Kg";
        Description_description.text =
            "                 Owl found in Open plains and low-lying woodland.All owls are carnivorous birds of prey and live mainly on a diet of insects and small rodents such as mice, rats, and hares. Some owls are also specifically adapted to hunt fish.";
        StartCoroutine(ShowModel());
    }
    /// <summary>
    /// Index 15. Models[15] must hold this animal's model for the text and the model to agree.
    /// </summary>
    public void Panda()
    {
        modelIndex = 0;
        while (modelIndex < 26)
        {
            Models[modelIndex].gameObject.SetActive(false);
            modelIndex++;
        }

        Colour.SetActive(true);
        Size.SetActive(true);
        Weight.SetActive(true);
        Description.SetActive(true);
        Animal_name_description.text = "Panda";
        Colour_description.text = "Black, White, Brown";
        Size_description.text = "Length : 149 cm - 183 cm ";
        Weight_description.text = " 110 - 250 Kg";
        Description_description.text =
            "                 Giant pandas are only found in the remote, mountainous regions of central China, in Sichuan, Shaanxi and Gansu provinces, according to the National Zoo. In this area, there are cool, wet bamboo forests that are perfect for the giant panda's needs";
        StartCoroutine(ShowModel());
    }
    /// <summary>
    /// Index 16. As in every display method except ALLigator, currentAnimal is left untouched here
    /// and read later by ShowModel.
    /// </summary>
    public void Quail()
    {
        modelIndex = 0;
        while (modelIndex < 26)
        {
            Models[modelIndex].gameObject.SetActive(false);
            modelIndex++;
        }

        Colour.SetActive(true);
        Size.SetActive(true);
        Weight.SetActive(true);
        Description.SetActive(true);
        Animal_name_description.text = "Quail";
        Colour_description.text = "Brown, Black, White, Blue";
        Size_description.text = "Length : 11 cm - 20 cm ";
        Weight_description.text = " 0.096 kg ";
        Description_description.text =
            "                 Quail found in Woodland and forest areas . Their Life span is about 3 - 5 years";
        StartCoroutine(ShowModel());
    }
    /// <summary>
    /// Index 17. The Size text here has no Height or Length prefix.
    /// </summary>
    public void Rhinoceros()
    {
        modelIndex = 0;
        while (modelIndex < 26)
        {
            Models[modelIndex].gameObject.SetActive(false);
            modelIndex++;
        }

        Colour.SetActive(true);
        Size.SetActive(true);
        Weight.SetActive(true);
        Description.SetActive(true);
        Animal_name_description.text = "Rhinoceros";
        Colour_description.text = "Brown, Grey, Black";
        Size_description.text = "130 cm - 220 cm";
        Weight_description.text = " 800 - 3,500kg ";
        Description_description.text =
            "                 Rhinoceros mostly found in tropical bushland, grassland and savannas. Their life span is about 35-50 years";
        StartCoroutine(ShowModel());
    }
    /// <summary>
    /// Index 18. All five texts are replaced, so nothing from the animal at 17 or 19 lingers after
    /// switching here.
    /// </summary>
    public void Spider()
    {
        modelIndex = 0;
        while (modelIndex < 26)
        {
            Models[modelIndex].gameObject.SetActive(false);
            modelIndex++;
        }

        Colour.SetActive(true);
        Size.SetActive(true);
        Weight.SetActive(true);
        Description.SetActive(true);
        Animal_name_description.text = "Spider";
        Colour_description.text = "Brown, Black, Red, Yellow";
        Size_description.text = " 1 cm - 3 cm";
        Weight_description.text = " 0.17 kg ";
        Description_description.text =
            "                 Spiders live in almost every habitat on earth. The only places where there are no spiders are the polar regions, the highest mountains and the oceans. A few spider species have invaded the ocean's edge, living in the rock and coral crevices of the intertidal zone.";
        StartCoroutine(ShowModel());
    }
    /// <summary>
    /// Index 19, reached by next from Spider or by back from Urial.
    /// </summary>
    public void Tyrannosaurus()
    {
        modelIndex = 0;
        while (modelIndex < 26)
        {
            Models[modelIndex].gameObject.SetActive(false);
            modelIndex++;
        }

        Colour.SetActive(true);
        Size.SetActive(true);
        Weight.SetActive(true);
        Description.SetActive(true);
        Animal_name_description.text = "Tyrannosaurus";
        Colour_description.text = "Reddish-brown color";
        Size_description.text = " 1219 cm in Length";
        Weight_description.text = " 8,160 Kg ";
        Description_description.text =
            "                 Tyrannosaurus was a huge meat-eating dinosaur that lived during the late Cretaceous period, about 85 million to 65 million years ago. Tyrannosaurus lived in a humid, semi-tropical environment, in open forests with nearby rivers and in coastal forested swamps.";
        StartCoroutine(ShowModel());
    }
    /// <summary>
    /// Index 20. Like the others, it hides all 26 models without checking which one was on, so the
    /// result doesn't depend on the earlier state.
    /// </summary>
    public void Urial()
    {
        modelIndex = 0;
        while (modelIndex < 26)
        {
            Models[modelIndex].gameObject.SetActive(false);
            modelIndex++;
        }

        Colour.SetActive(true);
        Size.SetActive(true);
        Weight.SetActive(true);
        Description.SetActive(true);
        Animal_name_description.text = "Urial";
        Colour_description.text = "Brown";
        Size_description.text = " 99 cm ";
        Weight_description.text = " 45 - 160 Kg";
        Description_description.text =
            "                  Urials are generally found in arid country at relatively low altitudes, although they live more than 4,000 metres (13,000 feet) above sea level in Ladakh. Most urials live in open habitats, with few or no trees, but there are indications that this may be a recent adaptation to changing environmental conditions .";
        StartCoroutine(ShowModel());
    }
    /// <summary>
    /// Index 21, reached by next from Urial at 20 or by back from Whale at 22.
    /// </summary>
    public void Vulture()
    {
        modelIndex = 0;
        while (modelIndex < 26)
        {
            Models[modelIndex].gameObject.SetActive(false);
            modelIndex++;
        }

        Colour.SetActive(true);
        Size.SetActive(true);
        Weight.SetActive(true);
        Description.SetActive(true);
        Animal_name_description.text = "Vulture";
        Colour_description.text = "Black, White, Grey, Tan, Brown";
        Size_description.text = "Height : 64 cm - 81 cm";
        Weight_description.text = " 0.85 kg - 2.2 kg";
        Description_description.text =
            "                     They found in deserts, savannah and grassland near water, the Old World vultures are seen scavenging on carcasses of dead animals on African plains";
        StartCoroutine(ShowModel());
    }
    /// <summary>
    /// Index 22. The weight string is shown exactly as written, with no number formatting applied.
    /// </summary>
    public void Whale()
    {
        modelIndex = 0;
        while (modelIndex < 26)
        {
            Models[modelIndex].gameObject.SetActive(false);
            modelIndex++;
        }

        Colour.SetActive(true);
        Size.SetActive(true);
        Weight.SetActive(true);
        Description.SetActive(true);
        Animal_name_description.text = "Whale";
        Colour_description.text = "Grey, Blue, White, Black";
        Size_description.text = "Length : 2514 cm - 3048 cm";
        Weight_description.text = " 90718 kg - 145150 kg ";
        Description_description.text =
            "                 Whales found in Polar and subtropical waters, whales range from the Bering Sea to Southern California and have been sighted in both open-ocean and coastal habitats. Eastern Tropical Pacific killer whales are usually sighted offshore and range from Southern California to the Mexican waters of the Pacific and Gulf of California";
        StartCoroutine(ShowModel());
    }
    /// <summary>
    /// Index 23. The label shows the name in the string below, which differs in form from the
    /// method name.
    /// </summary>
    public void Xray_Fish()
    {
        modelIndex = 0;
        while (modelIndex < 26)
        {
            Models[modelIndex].gameObject.SetActive(false);
            modelIndex++;
        }

        Colour.SetActive(true);
        Size.SetActive(true);
        Weight.SetActive(true);
        Description.SetActive(true);
        Animal_name_description.text = "X-Ray Fish";
        Colour_description.text = "Silver, Yellow, Black, White";
        Size_description.text = "Height : 4 cm - 5 cm";
        Weight_description.text = " 0.62369 kg to 0.453592 kg ";
        Description_description.text =
            "                The X-Ray Fish is a small species of schooling Fish that is naturally found in the Amazon River's coastal waters in South America. The X-Ray Fish is also known as the Golden Pristella Tetra and the Water Goldfinch";
        StartCoroutine(ShowModel());
    }
    /// <summary>
    /// Index 24, the last before Zebra. next from here reaches 25, the highest index Update allows.
    /// </summary>
    public void Yak()
    {
        modelIndex = 0;
        while (modelIndex < 26)
        {
            Models[modelIndex].gameObject.SetActive(false);
            modelIndex++;
        }

        Colour.SetActive(true);
        Size.SetActive(true);
        Weight.SetActive(true);
        Description.SetActive(true);
        Animal_name_description.text = "Yak";
        Colour_description.text = "Brown, Black, White";
        Size_description.text = " 198 cm - 219 cm";
        Weight_description.text = " 300 - 1,000 kg ";
        Description_description.text =
            "                Yak (Bos grunniens) is a long-haired domesticated bovid found throughout the Himalaya region of southern Central Asia, the Tibetan Plateau and as far north as Mongolia and Russia. It is descended from the wild yak, Bos mutus";
        StartCoroutine(ShowModel());
    }

    /// <summary>
    /// Yields once, then switches on a single model. It hides nothing itself and relies on the
    /// calling display method's loop having turned every model off first.
    /// </summary>
    public IEnumerator ShowModel()
    {
        yield return new WaitForSeconds(0.0f);

       
            // currentAnimal is read now, not when the coroutine started, so if the index changed
            // during the wait, the model for the new index is the one shown.
            Models[currentAnimal].gameObject.SetActive(true);
        
    }
}
