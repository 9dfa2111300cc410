weatherRecordPage('/api/weather/weather-tide-record', record =>
    `<tr><td>${record.tideCode}</td><td>${record.date.substring(0, 10)}</td>
    <td>${record.items.map(item => `${weatherTime(item.time)}: ${item.height}`).join("<br>")}</td></tr>`);
