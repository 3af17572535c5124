/*
 * Fills a data context with a fixed starting set: eight EvmeriaCategory entries carrying SVG
 * icons, eight matching categories, eleven jobs, three applicants with six job applications, one
 * branding and three Identity roles. Every object is built in memory first, and later lists point
 * into earlier ones by position: categories pick their icon entry by index, jobs pick categories
 * by index, and applications pick applicants and jobs by index. Only the roles, the branding and
 * the applications are handed to the context. Everything else gets there through their navigation
 * properties, and a single SaveChanges at the end writes the whole graph.
 */
using PrinoTor.NorteVik.Model;
using Microsoft.AspNetCore.Identity;

namespace PrinoTor.NorteVik.Model.Data;

    /// <summary>
    /// Stateless holder for the seed routine. It keeps no fields, so each call to Initialize builds
    /// its own object graph with new Guid values, and nothing is shared between calls.
    /// </summary>
    public static class SeedData
    {
        /// <summary>
        /// Expects a store that does not yet hold this data, because nothing here queries for
        /// existing rows. The three role Ids are fixed strings rather than generated values, so a
        /// second run against the same store would try to insert the same role keys again, and the
        /// save would be rejected. Every other entity would just be added again, because its Guid
        /// is new or it has no key set in code. The caller supplies the context and keeps ownership
        /// of it: this method neither creates nor disposes it, and it only adds entities and saves
        /// once.
        /// </summary>
        public static void Initialize(NorteVikDataContext db)
        {
            // Eight entries, each given a new Guid in code instead of leaving the key to the
            // store. IconUrl holds inline SVG markup, not an address, so whatever shows it must
            // insert it as markup rather than use it as an image source. The stroke uses
            // currentColor, so the drawn icon takes the text colour of its container, and its size
            // and tint come from the class attribute and the page's stylesheet. Some values begin
            // with a space, which is stored as written. Order matters: the categories below pick
            // their entry by index 0 to 7, so inserting or reordering here shifts every later
            // link.
            List<EvmeriaCategory> evmeriaCategories = new() {
                new EvmeriaCategory(){Id = Guid.NewGuid(), Name = "MANAGEMENT",
                    IconUrl = "<svg class=\"w-24 h-24 text-prime group-hover:scale-105 transition-all duration-200\" xmlns=\"http://www.w3.org/2000/svg\" viewBox=\"0 0 64 64\"><g stroke-linecap=\"round\" stroke-linejoin=\"round\" stroke-width=\"2\" fill=\"none\" stroke=\"currentColor\"><line x1=\"32\" y1=\"24\" x2=\"32\" y2=\"40\"></line> <polyline points=\" 9,40 9,32 55,32 55,40 \"></polyline> <circle cx=\"32\" cy=\"11\" r=\"7\"></circle> <circle cx=\"9\" cy=\"53\" r=\"7\"></circle> <circle cx=\"32\" cy=\"53\" r=\"7\"></circle> <circle cx=\"55\" cy=\"53\" r=\"7\"></circle></g></svg>"},
                
                new EvmeriaCategory(){Id = Guid.NewGuid(), Name = "ADMINISTRATION",
                    IconUrl = " <svg xmlns=\"http://www.w3.org/2000/svg\" viewBox=\"0 0 64 64\" class=\"w-24 h-24 text-prime group-hover:scale-105 transition-all duration-200\"><g stroke-linecap=\"round\" stroke-linejoin=\"round\" stroke-width=\"2\" fill=\"none\" stroke=\"currentColor\"><line x1=\"10\" y1=\"16\" x2=\"10\" y2=\"28\"></line> <line x1=\"2\" y1=\"44\" x2=\"18\" y2=\"44\"></line> <line x1=\"26\" y1=\"16\" x2=\"26\" y2=\"28\"></line> <line x1=\"18\" y1=\"44\" x2=\"34\" y2=\"44\"></line> <line x1=\"43.997\" y1=\"15.304\" x2=\"46.345\" y2=\"27.073\"></line> <line x1=\"41.63\" y1=\"44.329\" x2=\"57.321\" y2=\"41.198\"></line> <polygon points=\"2,5 2,48.75 2,61 18,61 18,48.75 18,5 \"></polygon> <polygon points=\"18,5 18,48.75 18,61 34,61 34,48.75 34,5 \"></polygon> <polygon points=\"34,6.082 42.559,48.987 44.956,61 60.647,57.87 58.25,45.856 49.691,2.952 \"></polygon></g></svg>"},
                
                new EvmeriaCategory(){Id = Guid.NewGuid(), Name = "CULINARY",
                    IconUrl = " <svg class=\"w-24 h-24 text-prime group-hover:scale-105 transition-all duration-200\" xmlns=\"http://www.w3.org/2000/svg\" viewBox=\"0 0 64 64\"><g stroke-linecap=\"round\" stroke-linejoin=\"round\" stroke-width=\"2\" fill=\"none\" stroke=\"currentColor\"><polyline points=\"45,4 37,20 20,20 20,60 \"></polyline> <line x1=\"19\" y1=\"4\" x2=\"27\" y2=\"20\"></line> <path d=\"M50,12l-5-8H19l-5,8H8 c-2.209,0-4,1.791-4,4v40c0,2.209,1.791,4,4,4h48c2.209,0,4-1.791,4-4V16c0-2.209-1.791-4-4-4H50z\"></path> <circle cx=\"32\" cy=\"30\" r=\"2\"></circle> <circle cx=\"32\" cy=\"40\" r=\"2\"></circle> <circle cx=\"32\" cy=\"50\" r=\"2\"></circle></g></svg>"},
                
                new EvmeriaCategory(){Id = Guid.NewGuid(), Name = "RESTAURANT",
                    IconUrl = " <svg class=\"w-24 h-24 text-prime group-hover:scale-105 transition-all duration-200\" xmlns=\"http://www.w3.org/2000/svg\" viewBox=\"0 0 64 64\"><g stroke-linecap=\"round\" stroke-linejoin=\"round\" stroke-width=\"2\" fill=\"none\" stroke=\"currentColor\"><line x1=\"32\" y1=\"2\" x2=\"32\" y2=\"12\"></line> <line x1=\"18\" y1=\"6\" x2=\"18\" y2=\"16\"></line> <line x1=\"46\" y1=\"6\" x2=\"46\" y2=\"16\"></line> <path d=\"M6.306,50 C8.23,37.54,19.001,28,32,28s23.77,9.54,25.694,22\"></path> <circle cx=\"32\" cy=\"24\" r=\"4\"></circle> <path d=\"M61,55c0,0-1,6-6,6 c-2.079,0-43.921,0-46,0c-5,0-6-6-6-6H61z\"></path></g></svg>"},
                
                new EvmeriaCategory(){Id = Guid.NewGuid(), Name = "BAR",
                    IconUrl = " <svg class=\"w-24 h-24 text-prime group-hover:scale-105 transition-all duration-200\" xmlns=\"http://www.w3.org/2000/svg\" viewBox=\"0 0 64 64\"><g stroke-linecap=\"round\" stroke-linejoin=\"round\" stroke-width=\"2\" fill=\"none\" stroke=\"currentColor\"><path d=\"M48.841,25.927A10,10,0,1,0,40,16\"></path><polyline points=\"12 3 20 3 25.76 27 25.523 26\"></polyline><line x1=\"19\" y1=\"61\" x2=\"39\" y2=\"61\"></line><line x1=\"16.286\" y1=\"27\" x2=\"41.786\" y2=\"27\"></line><line x1=\"29.036\" y1=\"44\" x2=\"29.036\" y2=\"61\"></line><polygon points=\"50.036 16 29.036 44 8.036 16 50.036 16\"></polygon></g></svg>"},
                
                new EvmeriaCategory(){Id = Guid.NewGuid(), Name = "HOUSEKEEPING",
                    IconUrl = "<svg class=\"w-24 h-24 text-prime group-hover:scale-105 transition-all duration-200\" xmlns=\"http://www.w3.org/2000/svg\" viewBox=\"0 0 64 64\"><g stroke-linecap=\"round\" stroke-linejoin=\"round\" stroke-width=\"2\" fill=\"none\" stroke=\"currentColor\"><line x1=\"32\" y1=\"51\" x2=\"32\" y2=\"62\"></line><path d=\"M25,33.618V41L9.8,45.342A8,8,0,0,0,4,53.034V62H60V53.034a8,8,0,0,0-5.8-7.692L39,41V33.618\"></path><path d=\"M18,16V5s4-3,14-3c9,0,14,3,14,3V20c0,7.732-6.268,16-14,16h0c-7.732,0-14-8.268-14-16V16\"></path><path d=\"M46,16s-5-3-14-3c-10,0-14,3-14,3\"></path><circle cx=\"23\" cy=\"52\" r=\"1\"></circle><circle cx=\"41\" cy=\"52\" r=\"1\"></circle></g></svg>"},
                
                new EvmeriaCategory(){Id = Guid.NewGuid(), Name = "SANITATION",
                    IconUrl = "<svg class=\"w-24 h-24 text-prime group-hover:scale-105 transition-all duration-200\" xmlns=\"http://www.w3.org/2000/svg\" viewBox=\"0 0 64 64\"><g stroke-linecap=\"round\" stroke-linejoin=\"round\" stroke-width=\"2\" fill=\"none\" stroke=\"currentColor\"><path d=\"M21.5,37.8 c0-5.74,4.76-10.5,10.5-10.5c4.2,0,7.7,2.38,9.38,5.88\"></path> <path d=\"M42.5,38.08 c0,5.74-4.76,10.5-10.5,10.5c-4.2,0-7.7-2.38-9.38-5.88\"></path> <polyline points=\" 41.8,26.88 41.38,33.18 35.08,32.9 \"></polyline> <polyline points=\" 22.48,49 22.62,42.7 28.92,42.7 \"></polyline> <polyline points=\"10,16 14,62 50,62 54,16 \"></polyline> <rect x=\"4\" y=\"10\" width=\"56\" height=\"6\"></rect> <polyline points=\"24,10 24,2 40,2 40,10 \"></polyline></g></svg>"
                },
                
                new EvmeriaCategory(){Id = Guid.NewGuid(), Name = "PROVISIONS & STORES",
                    IconUrl = "<svg class=\"w-24 h-24 text-prime group-hover:scale-105 transition-all duration-200\" xmlns=\"http://www.w3.org/2000/svg\" viewBox=\"0 0 64 64\"><g stroke-linecap=\"round\" stroke-linejoin=\"round\" stroke-width=\"2\" fill=\"none\" stroke=\"currentColor\"><polyline points=\" 25,35 30,40 40,30 \"></polyline> <polyline points=\"49,11 57,11 57,62 7,62 7,11 15,11 \"></polyline> <path d=\"M39,9c0-3.866-3.134-7-7-7 s-7,3.134-7,7h-5v8h24V9H39z\"></path> <circle fill=\"currentColor\" cx=\"32\" cy=\"9\" r=\"2\" stroke-linejoin=\"miter\" stroke=\"none\"></circle> <polyline points=\" 51,17 51,56 13,56 13,17 \"></polyline></g></svg>"
                }
            };

            // One Category per EvmeriaCategory, paired by position: categories[i] takes
            // evmeriaCategories[i] and repeats its Name. For example, categories[2] is CULINARY
            // and links to the third icon entry. No Id is assigned here. The jobs below refer to
            // these entries by index 0 to 5 and share the same instances, so one category row
            // links to many jobs instead of being copied for each job. Adding a ninth category
            // needs a matching ninth icon entry first, because evmeriaCategories[8] would be past
            // the end of that list and throw at run time.
            List<Category> categories = new List<Category>()
            {
                new Category(){Name = "MANAGEMENT", EvmeriaCategory = evmeriaCategories[0]},

                new Category(){Name = "ADMINISTRATION", EvmeriaCategory = evmeriaCategories[1]},

                new Category(){Name = "CULINARY", EvmeriaCategory = evmeriaCategories[2]},

                new Category(){Name = "RESTAURANT", EvmeriaCategory = evmeriaCategories[3]},
                
                new Category(){Name = "BAR", EvmeriaCategory = evmeriaCategories[4]},
                
                new Category(){Name = "HOUSEKEEPING", EvmeriaCategory = evmeriaCategories[5]},
                
                new Category(){Name = "SANITATION", EvmeriaCategory = evmeriaCategories[6]},
                
                new Category(){Name = "PROVISIONS & STORES", EvmeriaCategory = evmeriaCategories[7]},
            };

            // Eleven jobs, and each one is linked to two categories through index lookups into
            // categories. For instance, the first job uses categories[2] and categories[0], so it
            // belongs to CULINARY and MANAGEMENT. The first eight jobs set Id with Guid.NewGuid,
            // and the last three leave Id unset. Because the inner lists hold the shared Category
            // instances, reordering categories silently changes which categories every job points
            // to. A job's position here also matters, because the applications below name jobs[0],
            // jobs[1], jobs[2] and jobs[4]. Moving an entry changes which job those applicants end
            // up attached to.
            List<Job> jobs = new List<Job>()
            {
                new Job()
                {
                    // Descriptions are plain text with embedded CRLF pairs. This one separates
                    // bullet items with a blank line and starts each with a bullet character,
                    // while other entries below use single breaks with leading spaces or break
                    // lines mid-sentence. No markup is added, so a page that shows these has to
                    // keep or convert the line breaks itself, or the items run together. Summary
                    // holds the shorter text kept alongside the description. Some jobs below set
                    // Title, Id, Summary and Description in a different order, which has no effect
                    // because object initializers assign each property by name.
                    Description = "• Assist the Head Baker to produce Bakery goods on time and in line with Company Standards.\r\n\r\n• Responsible for the production of bakery goods such as different bread rolls, Danish, breads, croissant, etc.\r\n\r\n• Able to work in any section of the Bakery Department and demonstrate methods and recipes to subordinates.\r\n\r\n• Maintain a disciplined shift and in control of both the production and personnel assigned.\r\n\r\n• Ensure that menus, recipes, guidelines & methods provided are followed.\r\n\r\n• Maintain quality and consistency in taste, presentation and appearance, according to recipes and pictures.\r\n\r\n• Rectify any discrepancies immediately.\r\n\r\n• Produce and maintain the expected level of food quality in area of responsibility.\r\n\r\n• Master bread decorations for the various buffet themes and special occasions as required by the operation.\r\n\r\n• Prepare the daily electronic requisitions according to the guest count and forecast figures.\r\n\r\n• Communicate to the Baker and Head Baker, any relevant provision issues on a daily basis.\r\n\r\n• Possess knowledge of the United States Public Health rules and regulations, and ensure that they are followed on a daily basis.\r\n\r\n• Maintain and ensure that Public Health regulations (US, Anvisa, Shipsan, Canadian, Australian, etc.) are followed at all times on board.\r\n\r\n• Possess good knowledge of the Bakery and an understanding of culinary terms.\r\n\r\n• Possess knowledge of the various types of grains and flour, gluten free bread options, and food-related allergies.\r\n\r\n• Read, understand, follow and prepare company recipes.\r\n\r\n• Complete tasks efficiently.\r\n\r\n• Maintain assigned area in preparation for announced or unannounced inspection done by the Food & Beverage Manager or the actual inspectors.\r\n\r\n• Control and maintain all Bakery equipment distributed to staff, ensuring that it is cleaned and/or sanitized and returned in an acceptable condition after each use.\r\n\r\n• Monitor the cleaning, handling and storage of all Bakery equipment.",
                    Id = Guid.NewGuid(), Title = "Assistant Baker", Categories = new List<Category>(){categories[2], categories[0]},
                    Summary = "The primary responsibility of the Assistant Baker is the preparation of bakery items that require basic professional bakery skills."
                },
                
                new Job()
                {
                    Description = "• Manage the organization of the stores and freezer and ensure compliance with company standards.\r\n\r\n• Possess basic professional butcher knowledge and skills.\r\n\r\n• Possess a thorough understanding of how to handle, defrost, prepare and portion all cuts of meat.\r\n\r\n• Complete tasks, and work efficiently and productively.\r\n\r\n• Possess advanced knife handling and butchery skills.\r\n\r\n• Conduct Portion Control reviews on a daily basis to ensure compliance.\r\n\r\n• Possess familiarity with the United States Public Health rules and regulations and ensure that they are followed on a daily basis.\r\n\r\n• Ensure that all the HACCP procedures are applied at all times and followed correctly.\r\n\r\n• Ensure that assigned area of responsibility is ready for announced or unannounced inspection conducted by Ship Management or local authorities.\r\n\r\n• Report for duty at assigned times.\r\n\r\n• Follows supervisor instructions.\r\n\r\n• Ensure that personal appearance, uniform and personal hygiene are in accordance with the company rules and regulations.",
                    Id = Guid.NewGuid(), Title = "Assistant Butcher", Categories = new List<Category>(){categories[2], categories[3]},
                    Summary = "The primary responsibility of the Assistant Butcher is to handle all raw meat preparations assigned by the Head Butcher."
                },
                
                new Job()
                {
                    Description = "This 'someone' will work closely with our Chefs with reporting time & attendance and create the weekly culinary rotation. ",
                    Id = Guid.NewGuid(), Title = "Assistant Cook", Categories = new List<Category>(){categories[0], categories[1]},
                    Summary = "The primary responsibility of the Assistant Cook is to prepare the ground work for the daily menu items under the supervision of the section leader or manager, and following recipes and guidelines provided."
                },
                
                new Job()
                {
                    Description = "• Possess a basic professional knowledge of all sections in a classic kitchen.\r\n\r\n• Prepare all basic food items for the menu as requested by supervisor.\r\n\r\n• Possess advanced knife handling skills.\r\n\r\n• Able to work in any section of a galley.\r\n\r\n• Possess excellent food knowledge and a full understanding of culinary terms.\r\n\r\n• Read, understand, follow and prepare company recipes.\r\n\r\n• Complete tasks, and work efficiently and productively.\r\n\r\n• Ensure that Public Health rules and regulations are followed on a daily basis.\r\n\r\n• Ensure that assigned area of responsibility is ready for announced or unannounced inspection conducted by Ship Management or local authorities.\r\n\r\n• Report for duty at assigned times, follow supervisor’s instructions, and ensure that personal appearance, uniform and personal hygiene are in accordance with the company rules and regulations.",
                    Id = Guid.NewGuid(), Title = "Head Storekeeper", Categories = new List<Category>(){categories[0], categories[4]}, 
                    Summary = "The primary responsibility of the Assistant Cook is to prepare the ground work for the daily menu items under the supervision of the section leader or manager, and following recipes and guidelines provided."
                },
                
                new Job()
                {
                    Description = "We are looking for an Assistant Executive Housekeeper.\r\n\r\nWhat You’ll be Up to :\r\n● Supervises and monitors the execution of the work schedule as set by the Executive\r\nHousekeeper\r\n● Assist the Executive Housekeeper to oversee the daily operations and duties\r\n● Assist the Executive Housekeeper in conducting inspections of passenger and crew\r\nareas ensuring high standards are maintained\r\n● Responsible for ensuring Guests complaints and requests are acted on in a prompt and\r\nefficient matter\r\n● Responsible for the organization and supervision for handling and delivery of guest\r\nluggage\r\n● Ensures proper tracking of uniforms issued to crewmembers\r\n● Maintains detailed and correct administration and inventory of items delivered through\r\noutside vendors\r\n● Assist Executive Housekeeper in ensuring all administrative and back of house functions\r\nare completed on time and accurately\r\n● Assist in managing, training, and coaching the Housekeeping / Laundry crew to required\r\ncompanies standard\r\n● Monitors machinery within the Housekeeping and Laundry departments and report any\r\nmalfunctioning equipment.",
                    Title = "Assistant Chief Housekeeper", Id = Guid.NewGuid(), Categories = new List<Category>(){categories[2], categories[1]},
                    Summary = "The primary responsibility of the Assistant Chief Housekeeper is to assist the Chief Housekeeper in the efficient running of the Housekeeping Department in line with company standards, rules and regulations. "
                },
                
                new Job()
                {
                    Title = "Assistant Restaurant Manager", Id = Guid.NewGuid(), Categories = new List<Category>(){categories[0], categories[1]},
                    Description = "    Maintain positive Sailor relations at all times.\r\n    Maintain complete knowledge of all menu items, cooking methods and beverage selections available in the assigned outlet.\r\n    Responsible for providing supervision, leadership and support to all restaurant team members, helping to provide a professional and welcoming atmosphere and service to all Sailors and Crew.\r\n    Responsible for training restaurant teams on respective food/beverage menus, standards and steps of service.\r\n    Responsible for cross training crew members in other departments in order to find the right fit of future teams.\r\n    Maintain complete knowledge of table/seat/station numbers, proper table set ups, room capacity, hours of operation, menus, price range and dress code of assigned restaurant and/or outlet.\r\n    Regularly visits each table of their respective restaurant and/or outlet engaging with and receiving feedback regarding the food and service ensuring Sailors have the utmost satisfaction.\r\n    Ensures all restaurant team members perform and adhere to company guidelines and policy at all times.\r\n    Ensure that all restaurant products, equipment and cleaning materials are used in a cost-effective manner.\r\n    Informs the Maître d’ on all Sailor issues, special requests, suggestions and complaints and where possible, seek to resolve.\r\n    Assigns service stations to the service staff from the respective assigned outlet based on performance, and ability without discrimination or favoritism.\r\n    Ensures that all health rules and regulations such as USPH are maintained and adhered to and where necessary, provide training to other members of the Restaurant team.\r\n    Ensures that Sailor orders are correctly entered into the system and monitors tab for any corrections necessary.\r\n    Monitors and assists clear down routines after service and ensures the appearance and condition of all items including cutlery and tableware meet Northwind Lines’ standards.",
                    Summary = "The primary responsibility of the Assistant Restaurant Manager is to ensure quality service to the guests by assisting the Restaurant Manager in leading and motivating the Restaurant team in all food service outlets on board."
                },
                
                new Job()
                {
                    Title = "Beverage Manager", Id = Guid.NewGuid(), Categories = new List<Category>(){categories[1], categories[0]},
                    Description = "Take on overall responsibility for the operational management of the beverage operation, while also ensuring guests receive wine and beverage service befitting a six-star company and effectively reflecting the luxurious nature of Coral Crest Line.",
                    Summary = "The primary responsibility of the Beverage Manager is to ensure the smooth running of the Beverage Department, this including the bars, restaurant venues and open deck areas (Pool). "
                },
                
                new Job()
                {
                    Title = "Beverage Operations Manager", Id = Guid.NewGuid(), Categories = new List<Category>(){categories[0], categories[2]},
                    Description = "What You’ll be Up to :\r\n\r\n● Responsible for keeping ship straight in our bars, lounges, service bars, beverage\r\n\r\nstations and bar storage areas\r\n\r\n● Ensures all Beverage machines and equipment are maintained and repaired\r\n\r\n● Conducts regular inspections of all Bar and Beverage areas ensuring that any shortfalls\r\n\r\nin cleanliness or standards are corrected\r\n\r\n● Monitors Work and Rest hours for all Bar and Beverage staff ensuring MLC guidelines\r\n\r\nare adhered to\r\n\r\n● Ensures all Bar and Beverage staff operates above USPH standards\r\n\r\n● Ensures the highest possible standards of guest service are provided and listens and\r\n\r\nresponds to Sailor and Crew concerns and questions\r\n\r\n● Ensures that all new Crew Members within Bars and Beverage areas receive proper\r\n\r\ntraining until they are fully aware of the company policies and procedures\r\n\r\n● Reports to the Food & Beverage Director any guest complaints and feedback and where\r\n\r\npossible finds solutions and seeks improvements\r\n\r\n● Ensures that all Bars, Bar areas and Beverage stations adhere to advertised opening\r\n\r\nand closing times\r\n\r\n● Responsible for the appearance and operating manner of the Bar and Beverage crew",
                    Summary = "We’re on an exciting journey to create one of the most irresistible travel brands in the world and are building an epic team to help make our ambition a reality. We are on the hunt for a super talented ‘someone’ who is passionate about creating unique bar experiences at sea. They say it's all about the experience, we are looking for a special someone who is part sorcerer and part mixologist. If you can distinguish mint from marjoram, but also know how to keep a cocktail vegan, keep reading."
                },

                new Job()
                {
                    Title = "Assistant Restaurant Manager",
                    Summary = "The primary responsibility of the Assistant Restaurant Manager is to ensure quality service to the guests by assisting the Restaurant Manager in leading and motivating the Restaurant team in all food service outlets on board.",
                    Description = "    Maintain positive Sailor relations at all times.\r\n    Maintain complete knowledge of all menu items, cooking methods and beverage selections available in the assigned outlet.\r\n    Responsible for providing supervision, leadership and support to all restaurant team members, helping to provide a professional and welcoming atmosphere and service to all Sailors and Crew.\r\n    Responsible for training restaurant teams on respective food/beverage menus, standards and steps of service.\r\n    Responsible for cross training crew members in other departments in order to find the right fit of future teams.\r\n    Maintain complete knowledge of table/seat/station numbers, proper table set ups, room capacity, hours of operation, menus, price range and dress code of assigned restaurant and/or outlet.\r\n    Regularly visits each table of their respective restaurant and/or outlet engaging with and receiving feedback regarding the food and service ensuring Sailors have the utmost satisfaction.\r\n    Ensures all restaurant team members perform and adhere to company guidelines and policy at all times.\r\n    Ensure that all restaurant products, equipment and cleaning materials are used in a cost-effective manner.\r\n    Informs the Maître d’ on all Sailor issues, special requests, suggestions and complaints and where possible, seek to resolve.\r\n    Assigns service stations to the service staff from the respective assigned outlet based on performance, and ability without discrimination or favoritism.\r\n    Ensures that all health rules and regulations such as USPH are maintained and adhered to and where necessary, provide training to other members of the Restaurant team.\r\n    Ensures that Sailor orders are correctly entered into the system and monitors tab for any corrections necessary.\r\n    Monitors and assists clear down routines after service and ensures the appearance and condition of all items including cutlery and tableware meet Northwind Lines’ standards.",
                    Categories = new List<Category>(){categories[3], categories[4]}
                },
                new Job()
                {
                    Title = "Assistant Waiter/waitress",
                    Summary = "The primary responsibility of the Assistant Waiter/Waitress is to assist the Waiter in providing and maintaining the service standards using friendly, courteous, and professional service in any assigned venue.",
                    Description = "    Offer and refill water, bread, butter, and beverages.\r\n    Transport food from the galley to the respective section and return dirty trays according to USPH and breakage prevention standards.\r\n    Maintain clean and orderly tables.\r\n    Set up, organize and clean assigned station according to USPH standards\r\n    Offer condiments and fresh pepper.\r\n    Possess full knowledge of the menu.\r\n    Possess ability to describe and serve food selection from the buffet.\r\n    Assist with embarkation, debarkation and luggage handling duties when required.\r\n    Perform Room Service duties when requested by supervisors.\r\n    Handle all ship equipment with care and report any faulty/broken equipment.\r\n    Perform general cleaning and maintenance according to U.S.P.H. standards.\r\n    Assist management with coaching and introduction of new personnel.\r\n    Participate in a training program to develop skills and to prepare for future promotion.\r\n    Project a favorable image of the company, promote its aims and objectives, and foster and enhance public recognition and acceptance of all its areas and endeavors.\r\n    Be aware of all events and activities on the ship.\r\n    Achieve the primary objectives of the position and comply with the above-mentioned accountabilities in a timely and efficient manner in accordance with ICS policies.\r\n    Possess full knowledge of current U.S.P.H rules and regulations and maintain U.S.P.H standards at all times.\r\n    Ensure that the assigned location is up to U.S.P.H. standards. ",
                    Categories = new List<Category>(){categories[3], categories[5]}
                },
                new Job()
                {
                    Title = "Maitre D’",
                    Summary = "The primary responsibility of the Maitre D’ is to ensure quality service to the guests by leading and motivating the team of his allocated restaurant as well as any other service outlets that is assign during the day.",
                    Description = "Coach and train employees.\r\n\r\n• Plan and assign duties to subordinates\r\n\r\n• Handle guest issues, and take proactive measures to avoid issues.\r\n\r\n• Ensure an overall pleasant dining experience.\r\n\r\n• Display appropriate body language when communicating with guests and crew.\r\n\r\n• Possess thorough knowledge of the company operations policies as described in the Restaurant Operations Manual.\r\n\r\n• Exhibit the company service culture, by being polite, courteous, and accommodating at all times.\r\n\r\n• Possess knowledge of Food Operations such as menu knowledge, cooking methods applied, menu cycles and presentation standards.\r\n\r\n• Remain confident when dealing with negative situations, convince others to have ideas and create new options.\r\n\r\n• Provide supervision in different outlets as assigned.\r\n\r\n• Practice professional and clear communication skills.\r\n\r\n• Monitor supervisor performance, using correct language and ensuring fairness and respect to all.\r\n\r\n• Ensure that procedures are in place for using expensive equipment to minimize breakage.\r\n\r\n• Maintain the par level in place.\r\n\r\n• Inform the Restaurant Manager of all guest issues such as special requests, suggestions and complaints. ",
                    Categories = new List<Category>(){categories[0], categories[1]}
                },
            };

            // Three applicants with Ids set in code, plus email, name and a Resume link string
            // that is the same for all three. None of them is added to the context directly. They
            // reach it only as the Applicant side of the applications below, so an applicant left
            // out of every ApplicantJob would not be saved at all. Positions matter here as well,
            // because the applications name applicants[0], applicants[1] and applicants[2] by
            // index.
            List<Applicant> applicants = new List<Applicant>()
            {
                new Applicant() { Id = Guid.NewGuid(), Email = "somename1@email.com", Name = "Somename One", Resume = "https://shomeplace.on.azure.com"},
                
                new Applicant() { Id = Guid.NewGuid(), Email = "somename2@email.com", Name = "Somename Two", Resume = "https://shomeplace.on.azure.com"},
                
                new Applicant() { Id = Guid.NewGuid(), Email = "somenameX@email.com", Name = "Somename X", Resume = "https://shomeplace.on.azure.com" }
            };

            // Six applications that join applicants to jobs by object reference rather than by
            // key, so EF Core fills in the underlying key values from the linked instances when it
            // saves. Applicant 0 applies to jobs 0, 1 and 2, applicant 1 to job 0, and applicant 2
            // to jobs 0 and 4. Worked through, job 0 ends up with three applicants, jobs 1, 2 and
            // 4 with one each, and the remaining six jobs with none. The ApplicantJob entries set
            // no Id of their own here.
            List<ApplicantJob> applicantJobs = new()
            {
                new ApplicantJob()
                {
                    // Both sides point at instances already held in the lists above, the same jobs
                    // the branding reaches. The context therefore tracks each object once instead
                    // of inserting a separate copy for every reference to it.
                    Applicant = applicants[0],
                    Job = jobs[0]
                },
                new ApplicantJob()
                {
                    Applicant = applicants[0],
                    Job = jobs[1]
                },
                new ApplicantJob()
                {
                    Applicant = applicants[0],
                    Job = jobs[2]
                },
                new ApplicantJob()
                {
                    Applicant = applicants[1],
                    Job = jobs[0]
                },
                new ApplicantJob()
                {
                    Applicant = applicants[2],
                    Job = jobs[0]
                },
                new ApplicantJob()
                {
                    Applicant = applicants[2],
                    Job = jobs[4]
                }
            };

            // create one branding
            List<Branding> brandings = new() { 
                new Branding() { Name = "HARBORLIGHT", Categories = categories, Jobs = jobs}
            };

            // Role Id and Name hold the same constant so that code can look roles up by the
            // constant directly; NormalizedName is its upper-cased form, as Identity's lookups
            // expect. The concurrency stamp is just the seed time as text.
            List<IdentityRole> roles = new()
            {
                new IdentityRole { Id = ConstantValues.Administrator, Name = ConstantValues.Administrator, NormalizedName = ConstantValues.Administrator.ToUpperInvariant(), ConcurrencyStamp = DateTime.Now.ToString()},
                new IdentityRole { Id = ConstantValues.User, Name = ConstantValues.User, NormalizedName = ConstantValues.User.ToUpperInvariant(), ConcurrencyStamp = DateTime.Now.ToString()},
                new IdentityRole { Id = ConstantValues.RH, Name = ConstantValues.RH, NormalizedName = ConstantValues.RH.ToUpperInvariant(), ConcurrencyStamp = DateTime.Now.ToString()}
            };

            // Roles are added on their own because nothing else in the seed graph refers to them.
            // No user is created or given a role here, so after seeding the three roles exist with
            // no members.
            db.Roles.AddRange(roles);

            // Adding the brand also attaches, by reachability, its categories, their icon entries
            // and every job in jobs.
            db.Brandings.AddRange(brandings);

            // Adding the applications puts them, and by reachability the three applicants, into
            // the Added state. The jobs they point at are already tracked from the branding, so
            // they are not added twice. EF Core orders the actual inserts by foreign-key
            // dependency when it saves, so the order of these AddRange calls does not have to
            // follow the order of the tables.
            db.ApplicantJobs.AddRange(applicantJobs);

            // One SaveChanges writes the roles, icon entries, categories, jobs, applicants and
            // applications, together with the links implied by the Categories and Jobs
            // collections. With a relational provider, EF Core wraps this call in a transaction,
            // so if any row fails, none of the seed data is kept. Nothing here catches exceptions,
            // so a failure, such as a key conflict, reaches the caller of Initialize.
            db.SaveChanges();
        }
    }
