/*
 * Alarm event details: the event type is set to alarm, and the alarm's name, id text, last
 * state-change time and state are copied from IAlarmInfo.
 */
namespace GuiClr.MapComponent.Parser.Json
{
   using App;
   using Interfaces.Json;
   using Newtonsoft.Json;
   using Newtonsoft.Json.Converters;
   using System;

   public class JsonEntityAlarmDetails : JsonEntityEventDetails, IJsonEntityAlarmDetails
   {
      public JsonEntityAlarmDetails() 
      {}

      public JsonEntityAlarmDetails(IAlarmInfo alarmInfo) 
      {
         EventType = EntityEventType.alarm;
         Description = alarmInfo.Name;
         AlarmId = alarmInfo.Id.ToString();
         StartTime = alarmInfo.TimeOfLastStateChange;
         AlarmStatus = alarmInfo.State;
      }

      /// <summary>
      /// These getter-only properties can be set only in a constructor, so the parameterless one
      /// leaves them at null, DateTime.MinValue and the default state.
      /// </summary>
      [JsonProperty("description")]
      public string Description { get; }

      [JsonProperty("alarmId")]
      public string AlarmId { get; }

      [JsonProperty("startTime")]
      public DateTime StartTime { get; }

      /// <summary>
      /// The state is serialized by its member name.
      /// </summary>
      [JsonProperty("alarmStatus")]
      [JsonConverter(typeof(StringEnumConverter))]
      public AlarmState AlarmStatus { get; }
   }
}
