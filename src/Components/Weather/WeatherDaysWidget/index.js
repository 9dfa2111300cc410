function weatherDaysWidget(element) {
    const location = element.dataset.location;
    fetch('/api/weather/weather-now-record/daily?location=' + encodeURIComponent(location))
        .then(response => response.json())
        .then(data => {
            if (element.dataset.location === location) {
                element.innerHTML = data.items.map(day => `<div class="weather-days-day"><b>${day.day.substring(5, 10)}</b>
                    <i class="qi-${day.icon}"></i><div>${day.text}</div><div>${day.tempMax}° / ${day.tempMin}°</div></div>`).join('');
            }
        });
}

document.querySelectorAll('.weather-days').forEach(weatherDaysWidget);
